/*
 * Each frame, blends the label colour from OuterColour toward InnerColour as the VibrationTween's
 * NumberAt rises, capped at 20.
 */
using UnityEngine;

public class ColourTween : MonoBehaviour {
	int maxNumber;
	float ratio;
	float outerRatio;
	public Color InnerColour;
	public Color OuterColour;
	public Color FinalColour;
	
	// Update is called once per frame
	void Update () {
		maxNumber = GetComponent<VibrationTween>().NumberAt;
		if (maxNumber > 20) {
			maxNumber = 20;
		}
		// Example: NumberAt 5 gives ratio 0.25, so 25% inner and 75% outer.
		ratio = maxNumber /20.0f;
		outerRatio = 1.0f - ratio;
		FinalColour = (InnerColour*ratio) + (OuterColour * outerRatio);
		GetComponent<UILabel>().color = FinalColour;
	}
}
