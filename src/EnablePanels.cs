/*
 * Disable hides panels two to four, leaving panel one as is, and shows the in-game GUI.
 */
using UnityEngine;

public class EnablePanels : MonoBehaviour {

	public Transform panelOne;
	public Transform panelTwo;
	public Transform panelThree;
	public Transform panelFour;
	public Transform InGameGUI;

	void Start () {
	
	}
	
	void Update () {
	}
	public void Disable()
	{
		panelFour.gameObject.SetActive(false);
		panelTwo.gameObject.SetActive(false);
		panelThree.gameObject.SetActive(false);
		InGameGUI.gameObject.SetActive(true);
	}
}
