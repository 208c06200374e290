/*
 * On press, not release, shows TipsPanel and hides MovesPanel and htpPanel.
 */
using UnityEngine;

public class TipsButton : MonoBehaviour {

	public GameObject MovesPanel;
	public GameObject TipsPanel;
	public GameObject htpPanel;

	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			MovesPanel.SetActive(false);
			TipsPanel.SetActive(true);
			htpPanel.SetActive(false);
		}
	}
}
