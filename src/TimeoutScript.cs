/*
 * Each frame sets the sibling LoadingIconScript's Deactivate flag once two seconds pass without
 * Activate being set.
 */
using UnityEngine;

public class TimeoutScript : MonoBehaviour {

	private float time = 2;

	// Update is called once per frame
	void Update () {
		if (GetComponent<LoadingIconScript>().Activate)
		{
			time = 2;
		}
		if (time > 0 && GetComponent<LoadingIconScript>().activatedWithSprite)
		{
			time -= Time.deltaTime;
		}
		else
		{
			// Also runs every frame while activatedWithSprite is false, however much time remains.
			GetComponent<LoadingIconScript>().Deactivate = true;
		}
	}
}
