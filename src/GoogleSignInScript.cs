/*
 * Each press logs in through AchievementTracker when signed out and logs out when signed in.
 */
using UnityEngine;

public class GoogleSignInScript : MonoBehaviour {
	
	public AchievementTracker AT;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnPress(bool isPressed){
		if (isPressed) {
			if ( AT.m_IsSignedIn == false ) {
				AT.Login();
			} else {
				AT.Logout();
			}
		}
	}
}
