/*
 * On press, shows HTPPanel. Nothing here hides it again.
 */
using UnityEngine;

public class helpButtonScript : MonoBehaviour {

	public GameObject HTPPanel;
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			HTPPanel.SetActive(true);
		}
	}
}
