/*
 * Opens AndroidURL when the attached widget is pressed down.
 */
using UnityEngine;

public class OpenURLAction : MonoBehaviour {

	public string AndroidURL;
	
	void OnPress(bool isPressed) {
		if(isPressed)
		{
			Application.OpenURL(AndroidURL);
		}
	}
}
