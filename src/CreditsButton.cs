/*
 * Loads scene SetLevel on the first press; loadingLevel ignores every later press.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour {
	
	public int SetLevel;
	
	bool loadingLevel;
	
	void OnPress(bool isPressed){
		if(isPressed&&!loadingLevel){
			loadingLevel=true;
			Application.LoadLevel(SetLevel);
		}
	}
}
