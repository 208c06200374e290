using UnityEngine;

/// <summary>
/// Counts special kills in this run (uppercut kills and fire-breath kills), shows their notice and
/// unlocks their achievement at a threshold.
/// </summary>
public class SpecialSliderTriggers : MonoBehaviour {

	public GlobalReferenceobject GRO;
	public GameObject ShoryukenNotice;
	public GameObject RoastyNotice;
	public int ShoryukenCount;
	public int RoastyCount;
	// The game's tuning: kills needed in one run for each achievement.
	public int ShoryukenThreshold = 10;
	public int RoastyThreshold = 10;

	public void IncrementShoryuken()
	{
		ShoryukenCount++;
		ShoryukenNotice.SetActive(true);
		if (ShoryukenCount == ShoryukenThreshold)
		{
			GRO.AT.UnlockAchievement(ACHID.SHORYUHOSSA);
		}
	}

	public void IncrementCountRoasty()
	{
		RoastyCount++;
		RoastyNotice.SetActive(true);
		if (RoastyCount == RoastyThreshold)
		{
			GRO.AT.UnlockAchievement(ACHID.ROASTY);
		}
	}
}
