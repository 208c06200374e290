/*
 * Shows a clickable panel that stays fully visible for about two seconds, then fades out before
 * its collider is turned off.
 */
using UnityEngine;

public class NewUpgradesAvailableScript : MonoBehaviour {

	public AudioClip SoundOne;
	public AudioClip SoundTwo;

	public float timerLeft = 4f;

	// Update is called once per frame
	void Update () {
		if(timerLeft>=0f)
		{
			GetComponent<BoxCollider>().enabled=true;
			timerLeft-=Time.deltaTime;
			// At timerLeft 3 alpha is 1.5, clamped to 1; at 1 it is 0.5.
			float alpha =timerLeft/2f;
			if(alpha>1f)
			{
				alpha=1f;
			}
			GetComponent<UIPanel>().alpha=alpha;
		}
		else
		{
			GetComponent<BoxCollider>().enabled=false;
		}
	}
	public void PlayAudio()
	{
		Camera.main.GetComponent<AudioSource>().PlayOneShot(SoundOne);
		Camera.main.GetComponent<AudioSource>().PlayOneShot(SoundTwo);
	}
}
