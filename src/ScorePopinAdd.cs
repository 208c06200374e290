using UnityEngine;

/// <summary>
/// Shows the points just scored, e.g. "+100", on a label whose object is switched on for it.
/// </summary>
public class ScorePopinAdd : MonoBehaviour {

	public UILabel ScoreLabel;

	public void SpawnScore(int amount)
	{
		ScoreLabel.text = "+" + amount;
		// Off then on, so a pop-in already showing restarts its OnEnable (e.g. disableEventually's timer).
		ScoreLabel.gameObject.SetActive(false);
		ScoreLabel.gameObject.SetActive(true);
	}
}
