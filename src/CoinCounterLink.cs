/*
 * Every frame, copies the player's coin count into this object's label.
 */
using UnityEngine;

public class CoinCounterLink : MonoBehaviour {
	
	public GlobalHolder GH;
	
	void Update () {
		GetComponent<UILabel>().text = GH.playerInfo.Coins.ToString ();
	}
}
