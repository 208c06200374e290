/*
 * Each frame, shows Infinity and hides Credit when the player has unlimited credits or testbool is
 * set, and does the reverse otherwise.
 */
using UnityEngine;

public class DecideText : MonoBehaviour {
	public GameObject Infinity;
	public GameObject Credit;
	public GlobalHolder GH;
	public bool testbool;
	// Update is called once per frame
	void Update () {
		if(GH.playerInfo.playerSkills.UnlimitedCredits||testbool){
			Infinity.SetActive(true);
			Credit.SetActive(false);
		}else{
			Infinity.SetActive(false);
			Credit.SetActive(true);
		}
	}
}
