/*
 * On press, not release, shows MovesPanel and hides TipsPanel and htpPanel.
 */
using UnityEngine;

public class MovesButton : MonoBehaviour {

	public GameObject MovesPanel;
	public GameObject TipsPanel;
	public GameObject htpPanel;

	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			MovesPanel.SetActive(true);
			TipsPanel.SetActive(false);
			htpPanel.SetActive(false);
		}
	}
}
