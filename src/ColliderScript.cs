/*
 * Enemy hit box that reacts to the player's BASH collider. In rage mode, or during a finishing
 * move, the enemy is killed outright with blood effects and possible healing or Shoryuken
 * counting. Any other contact flags the enemy as attacking. An unspent Slash deals DamageModifier
 * damage, flashes the enemy, briefly freezes time and knocks the enemy's root body back. Leaving
 * contact returns the enemy to Idle.
 */
using UnityEngine;
using System.Collections;

public class ColliderScript : MonoBehaviour
{
	private GlobalReferenceobject GRO;
	public Transform linkedObject;
	public BaseAI linkedAI;
	public Transform DamageFlashTransform;
	public DamageFlash flasher;
	
	public Rigidbody linkedRigidbody;
	// Use this for initialization
	void Start ()
	{

		// The order matters: GRO is read from linkedAI, so the AI must be resolved first, and
		// linkedObject and DamageFlashTransform must be assigned before Start.
		this.linkedAI=(BaseAI)this.linkedObject.GetComponent(typeof(BaseAI));
		this.GRO=this.linkedAI.GRO;
		this.flasher=this.DamageFlashTransform.GetComponent<DamageFlash>();
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag=="BASH")
		{
			// Any of these conditions kills regardless of remaining health. Slash Stomp leaves
			// BloodPool; the other finishers leave BloodPool2 only when the touching collider
			// itself is in rage mode.
			if (GRO.RageModeBehaviour.IsInRageMode || GRO.PlayerAnimatedTexture.state=="Slash Stomp" || GRO.PlayerAnimatedTexture.state=="Burst ShoulderCharge" || GRO.PlayerAnimatedTexture.state=="Burst Uppercut")
			{
				if (GRO.PlayerAnimatedTexture.state=="Slash Stomp")
				{
					GameObject bloodEmitter=Instantiate(linkedAI.BloodPool);
					bloodEmitter.transform.position=this.transform.position;
					bloodEmitter.transform.parent=null;
					bloodEmitter.SetActive(true);
				}
				else
					if (other.GetComponent<RageModeBehaviour>().IsInRageMode)
				{
					// Any exception thrown while spawning BloodPool2 is ignored, so the kill below
					// still happens.
					try{
					GameObject bloodEmitter2=Instantiate(linkedAI.BloodPool2);
					bloodEmitter2.transform.position=this.transform.position;
					bloodEmitter2.transform.parent=null;
					bloodEmitter2.SetActive(true);
					}
					catch (System.Exception)
					{
						
					}
				}
				
				// Zeroing HealthLeft is the kill. In rage mode each kill also gives the player 2
				// health.
				linkedAI.HealthLeft=0;
				if (GRO.RageModeBehaviour.IsInRageMode)
				
					GRO.psh.Health+=2;
				
				GRO.BloodSplat.Emit = true;
				if (GRO.PlayerAnimatedTexture.state=="Burst Uppercut")
				{
					GRO.SST.IncrementShoryuken();
				}
			}
			else
			{
				// Every BASH contact that is not a finisher makes the enemy start attacking.
				this.linkedAI.collidingWithEnemy=true;
				this.linkedAI.StateIn="Attacking";
				
				// Hit works as a latch on the player's current swing, so one Slash deals damage
				// once on enter. It is set before the damage is applied.
				if (GRO.PlayerAnimatedTexture!=null && GRO.PlayerAnimatedTexture.state.Contains("Slash")  && GRO.PlayerAnimatedTexture.Hit==false)
				{
					
					GRO.PlayerAnimatedTexture.Hit=true;
					
					// HealthDamageLeft is set only for enemies that have damage textures. Enter
					// sets 1.0, while stay sets 0.2.
					if (linkedAI.transform.GetComponent<EnemyAnimated>().damageTexture.Count!=0	)
					{
						linkedAI.HealthDamageLeft=1.0f;
					}
					
					flasher.GetComponent<DamageFlash>().ReEnable();
					this.linkedAI.SpawnBlood();
					// Example: HealthLeft 3 with DamageModifier 1 leaves 2.
					this.linkedAI.HealthLeft-=GRO.psh.DamageModifier;
					
					// Starts the hit-stop coroutine below.
					StartCoroutine(FreezeGame(0));
					
					if (transform.root.GetComponent<Rigidbody>()!=null)
					{
					
					// Knocks the enemy's root body back along this hit box's negative right axis.
					transform.root.GetComponent<Rigidbody>().AddForce(transform.right*-200000);
					}
				}
			}
		}
	}
	
	void OnTriggerStay (Collider other)
	{
		// Repeats the enter logic while overlapping, so hits land even when the player was already
		// inside; skipped once the player or the enemy is dead, so a kill heals and counts once.
		// Unlike enter, "Slash Swoop" also kills instantly here.
		if (other.tag=="BASH" && GRO.psh.Health>0 && linkedAI.HealthLeft>0)
		{
			
			// The kill branch is the same as in enter, except that here healing follows the
			// Shoryuken count.
			if (GRO.RageModeBehaviour.IsInRageMode || GRO.PlayerAnimatedTexture.state=="Slash Stomp" || GRO.PlayerAnimatedTexture.state=="Burst ShoulderCharge" || GRO.PlayerAnimatedTexture.state=="Burst Uppercut" || GRO.PlayerAnimatedTexture.state=="Slash Swoop")
			{
				if (GRO.PlayerAnimatedTexture.state=="Slash Stomp")
				{
					GameObject bloodEmitter=Instantiate(linkedAI.BloodPool);
					bloodEmitter.transform.position=this.transform.position;
					bloodEmitter.transform.parent=null;
					bloodEmitter.SetActive(true);
				}
				else
					if (other.GetComponent<RageModeBehaviour>().IsInRageMode)
				{
					try{
					GameObject bloodEmitter2=Instantiate(linkedAI.BloodPool2);
					bloodEmitter2.transform.position=this.transform.position;
					bloodEmitter2.transform.parent=null;
					bloodEmitter2.SetActive(true);
					}
					catch (System.Exception)
					{
						
					}
				}
				
				linkedAI.HealthLeft=0;
				GRO.BloodSplat.Emit = true;
				if (GRO.PlayerAnimatedTexture.state=="Burst Uppercut")
				{
					GRO.SST.IncrementShoryuken();
				}
				if (GRO.RageModeBehaviour.IsInRageMode)
					GRO.psh.Health+=2;
			}
			else
			{
				this.linkedAI.collidingWithEnemy=true;
				this.linkedAI.StateIn="Attacking";
				
				if (GRO.PlayerAnimatedTexture!=null && GRO.PlayerAnimatedTexture.state.Contains("Slash")  && GRO.PlayerAnimatedTexture.Hit==false)
				{
					
					
			
					// On frame index 2 of Slash 1-2, the enemy's horizontal and depth motion is
					// stopped, and it takes the touching body's vertical speed.
					if (GRO.PlayerAnimatedTexture.state=="Slash 1-2" && GRO.PlayerAnimatedTexture.animationAt==2)
					{
						linkedRigidbody.velocity=new Vector3(0,other.GetComponent<Rigidbody>().velocity.y,0);
					}
					
						// Stay damage lands only from frame index 2 onward and never in rage mode.
						// Here the latch is set on the touching collider's AnimatedTexture.
						if (!GRO.RageModeBehaviour.IsInRageMode && GRO.PlayerAnimatedTexture.animationAt>1)
						{
						other.GetComponent<AnimatedTexture>().Hit=true;
						
						if (linkedAI.transform.GetComponent<EnemyAnimated>().damageTexture.Count!=0	)
						{
							linkedAI.HealthDamageLeft=0.2f;
						}
					
						flasher.GetComponent<DamageFlash>().ReEnable();
						this.linkedAI.SpawnBlood();
						this.linkedAI.HealthLeft-=GRO.psh.DamageModifier;
						
						StartCoroutine(FreezeGame(0));
						
							if (transform.root.GetComponent<Rigidbody>()!=null)
							{

							// Unlike enter, the force is applied in the root body's local frame,
							// so the root's rotation turns the direction again.
							transform.root.GetComponent<Rigidbody>().AddRelativeForce(transform.right*-200000);
							}
						}	
					}
			}	
			
		}
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.tag=="BASH")
		{
			
			// Clearing Attacking and going back to Idle happens on every BASH exit, even when the
			// enemy was killed during contact.
			this.linkedAI.Attacking=false;
			this.linkedAI.StateIn="Idle";
			
		}
	}

	/// <summary>
	/// The wait measures real time rather than scaled time, because scaled time barely moves at
	/// 0.01. At the end timeScale is set to 1, not back to its earlier value. Each hit starts its
	/// own coroutine, so overlapping hits can end a freeze early.
	/// </summary>
	IEnumerator FreezeGame(int p)
	{
			// This function is called if the enemy has just been hit and the freeze frame effect is about to be emitted.

			//set the 'Time.timeScale' value to '0.01f'.
       		 	Time.timeScale = 0.01f;

            //Prints 'Paused' to the console window.
            Debug.Log("PAUSED");

            //Stores the real time at which the freeze ends, 0.1 seconds from now.
            float pauseEndTime = Time.realtimeSinceStartup + 0.1f;
			
			print("Pause End Time" + pauseEndTime);
			print("timeSinceLevelLoad" + Time.realtimeSinceStartup);
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				// Yielding 0 resumes on the next frame.
				yield return 0;
			}
			
			Time.timeScale = 1;
			Debug.Log("UN-PAUSED");
			
	
	}
}
