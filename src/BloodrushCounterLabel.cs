/*
 * On each enable, sets the TweenFadeColor Scale back to 1 on both labels, and on Second only when
 * it is assigned.
 */
using UnityEngine;

public class BloodrushCounterLabel : MonoBehaviour
{
	public GameObject BackLabel;
	public GameObject FrontLabel;
	public GameObject Second;
	public void OnEnable()
	{
		FrontLabel.GetComponent<TweenFadeColor>().Scale =1;
		BackLabel.GetComponent<TweenFadeColor>().Scale = 1;
		if (Second != null)
		{
			Second.GetComponent<TweenFadeColor>().Scale = 1;
		}
		
	}
}
