/*
 * A floating soul that always moves along its negative up axis. If the soul-attract skill was
 * active at Start, it turns toward the player; otherwise it rocks back and forth by flipping its
 * spin direction. Touching BASH collects it unless isConsumable is set.
 */
using UnityEngine;

public class SoulPickupBehaviour : MonoBehaviour
{

	public int SoulValue;
	
	public AudioClip PickupSound;
	
	public GlobalReferenceobject GRO;
	public float TimeBetweenChangeDir;
	private float timeLeft;
	
	private bool animateUp;
	public float SpeedOfMovement;
	
	public float WaveSize;
	
	public float RotateAmount;

	public bool isConsumable;
	 bool rotateTowardsGargula;

	
	void Start()
	{
		animateUp=true;
		// The first swing is half as long, so the rocking centres on the starting angle. Example:
		// TimeBetweenChangeDir 2 flips after 1 second, then every 2 seconds.
		timeLeft=TimeBetweenChangeDir/2.0f;
		// This is read only once, so changing the skill later does not affect souls already
		// spawned.
		rotateTowardsGargula=GRO.GH.playerInfo.playerSkills.soulAttract.Activated;
	}

	void Update()
	{
		if (rotateTowardsGargula)
		{
			Quaternion correction2 = Quaternion.LookRotation(GRO.PlayerObject.transform.position-transform.position, Vector3.forward);
			// Keeping only the z and w parts limits the turn to rotation about z.
			correction2.Set(0,0,correction2.z,correction2.w);
			transform.rotation = Quaternion.Slerp(transform.rotation,correction2,Time.deltaTime*8);
			transform.GetComponent<Rigidbody>().velocity=transform.up*-SpeedOfMovement;
		}
		else
		{
			transform.GetComponent<Rigidbody>().velocity=transform.up*-SpeedOfMovement;
			timeLeft-=Time.deltaTime;
			if (timeLeft<=0)
			{
				animateUp=(!animateUp);
				timeLeft=TimeBetweenChangeDir;
			}
			
			float rot=1;	
			if (animateUp==false)
			{
				rot=-1;
			}
			transform.Rotate(new Vector3(0,0,rot),RotateAmount*Time.deltaTime);
		}
		
	}
	

	
	void OnTriggerEnter (Collider other)
	{
		if (!isConsumable)
		if (other.tag=="BASH")
		{
			Camera.main.GetComponent<CameraScripts>().PlayAudio(PickupSound);
			
			// Each pickup adds exactly one soul.
			other.GetComponent<PlayerStatHolder>().AddSoul(1);
			
			// It is deactivated first, so it cannot be collected again while it sits in
			// DestroyPool.
			this.gameObject.SetActive(false);
			this.transform.parent=GRO.DestroyPool.transform;
		}
	}
}
