/*
 * PlaySound schedules SoundSetUp after time seconds. SoundSetUp applies volume and pitch to the
 * AudioSource cached in Start, then plays soundToPlay once.
 */
using UnityEngine;

public class UIPlaySoundSimple : MonoBehaviour {


	public		AudioClip	soundToPlay;
	private		AudioSource	audioSrc;

	public		float		volume = 1f;
	public		float		pitch  = 1f;
	public		float		time = 1.0f;
	
	void Start()
	{
		audioSrc = GetComponent<AudioSource>();
	}
	
	
	public void PlaySound ()
	{
		Invoke("SoundSetUp", time);
	}

	void SoundSetUp()
	{
		audioSrc.volume = this.volume;
		audioSrc.pitch  = this.pitch;
		audioSrc.PlayOneShot (soundToPlay);
		Debug.Log("Sound Played!");
	}
}
