using UnityEngine;

/// <summary>
/// Parent of the skill buttons; refreshes them after souls or known skills change.
/// </summary>
public class SkillButtonGrid : MonoBehaviour {

	public void UpdateButtons()
	{
		foreach (SkillButtonScript button in GetComponentsInChildren<SkillButtonScript>())
		{
			button.UpdateGraphics();
		}
	}
}
