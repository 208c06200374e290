/*
 * Toggles sign-in through the shared AchievementTracker each time this object is pressed.
 */
using UnityEngine;

public class GooglePlaySignIn : MonoBehaviour {
	public AchievementTracker at;

	void OnPress(bool isPressed){
		if (isPressed) {
			if ( at.m_IsSignedIn ) {
				// signed in
				if (at.UseGooglePlayServices) {
					// When signed in, UseGooglePlayServices decides between logging out and
					// opening the tracker's interface.
					at.Logout();
				}else {
					at.ShowInterface();
				}
				
			} else {
				// not signed in
				at.Login();
			}
		}
	}
}
