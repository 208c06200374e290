using UnityEngine;

/// <summary>
/// Flicker runs while enabled; ReEnable restarts it.
/// </summary>
public class DamageFlash : MonoBehaviour
{
	
	//this is a script used to make a given game object flash, mainly for damage flashing
	
	#region variables
	public AudioClip DamageSound;
	
	public float MaxActionTimer;
	public float ActionTimer;

	bool flash=false;
	
	public bool ISEnemy=false;
	
	Color mainColor;
	
	AudioSource audio;
	#endregion

    // Use this for initialization
	void Start () 
	{
	
	}
	
	public void ReEnable()
	{
		this.enabled=true;
		this.flash=false;
		this.ActionTimer=0;
		
		audio = Camera.main.GetComponent<AudioSource>();
		audio.PlayOneShot(DamageSound);
		// Pitch is set after PlayOneShot, so the random pitch affects the next sound, not this
		// one.
		audio.pitch=Random.Range(0.9f, 1.1f);

	}
	// Update is called once per frame
	void Update () 
	{
        //this is the toggler for the flash option
		flash=!flash;
		// Toggles every frame, so the flicker rate follows frame rate.
		GetComponent<Renderer>().enabled=(!flash);
		//update the timer to find out when we have reached the required lifetime
		ActionTimer+=Time.deltaTime;
		
		if (ActionTimer > MaxActionTimer)
		{
			//enemies stay hidden once the flash ends, others are shown again
			GetComponent<Renderer>().enabled=(!ISEnemy);
			this.enabled=false;
		}
	
	}
}
