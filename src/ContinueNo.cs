/*
 * On press, ends the game, shows the stat holder and hides this button's parent.
 */
using UnityEngine;

public class ContinueNo : MonoBehaviour {
	public GameObject StatHolder;
	public GlobalReferenceobject GRO;
	void OnPress(bool isPressed){
		if(isPressed){
			GRO.GameOver();
			StatHolder.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
	}
}
