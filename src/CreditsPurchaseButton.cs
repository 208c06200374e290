/*
 * Holds a global reference object; its press handler and other methods run no statements.
 */
using UnityEngine;

public class CreditsPurchaseButton : MonoBehaviour {
	
	public GlobalReferenceobject GRO;
	
	void OnPress(bool isDown){
		if(isDown){
		}
	}
	
	void AttemptProcess(){
	}
	
	void ProcessSuccessful(){
	}
}
