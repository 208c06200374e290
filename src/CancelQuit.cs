/*
 * Hides the assigned other object on press down; release does nothing.
 */
using UnityEngine;

public class CancelQuit : MonoBehaviour {
	
	public GameObject other;
	
	void OnPress(bool isPressed){
		if(isPressed)
			other.SetActive(false);
	}
}
