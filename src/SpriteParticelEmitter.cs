/*
 * Spawns clones of a template object while Emit is on, one per elapsed interval, counting a
 * limited budget down to zero and then turning itself off. Each clone may take the emitter's
 * texture, scale or rotation and a starting velocity; ReEmit restores the budget and restarts
 * emission.
 */
using UnityEngine;

public class SpriteParticelEmitter : MonoBehaviour {

	public bool Emit;
	public float Rate;
	private float rate;
	public float Amount;
	public bool NoLimit;
	private float amount;
	private float timeAt;
	public bool fire;
	public GameObject SpriteParticle;

	public Vector3 worldVelocity;
	public Vector3 localVelocity;

	public bool Pickup;
	public bool DoNotScale;

	// Use this for initialization
	void Start () {
		amount = Amount;
		// Rate is read once and becomes a wait of 1 - Rate seconds: Rate 0.8 spawns every 0.2 s,
		// while Rate 1 or more spawns every frame.
		rate = 1f - Rate;
				
	}
	
	// Update is called once per frame
	void Update () {

		if (Emit) {

			timeAt+=Time.deltaTime;

			if(timeAt>rate){


			if(amount>0 || NoLimit){
				if(!NoLimit){
				amount--;
				}




					// The clone appears 0.05 units further along z, turned 180 degrees about y and
					// keeping the emitter's z rotation.
					GameObject particle = ((GameObject)Instantiate(SpriteParticle, transform.position+new Vector3(0,0,.05f), Quaternion.Euler(0,180,transform.rotation.eulerAngles.z)));
					if(Pickup){
					particle.transform.parent=null;
					}
					particle.SetActive(true);
					// A clone with a Sprite copies the emitter's current texture; otherwise it
					// copies the emitter's rotation.
					if(transform.GetComponent<Renderer>()!=null){
						if(particle.GetComponent<Sprite>()!=null && !Pickup){
							particle.GetComponent<Sprite>().mainTexture=transform.GetComponent<Renderer>().material.mainTexture;
							if(!DoNotScale){
							particle.transform.localScale = transform.localScale;
							}
						}
						else if(!Pickup && !DoNotScale){
							particle.transform.rotation = transform.rotation;
						}

					}

			

					if(particle.GetComponent<Rigidbody>()!=null){
					// A nonzero world velocity wins; the local one is turned into world space
					// through the clone's own transform.
					if(worldVelocity.magnitude!=0){
						particle.transform.GetComponent<Rigidbody>().velocity = worldVelocity;
						
					}
						else if(localVelocity.magnitude!=0){
					
						particle.transform.GetComponent<Rigidbody>().velocity = particle.transform.TransformDirection(localVelocity);
						}
					}

			}
			else{
				Emit = false;
			}

				// The timer restarts from zero, so time past the interval is dropped.
				timeAt=0;

				}
		}
	}
	public void ReEmit(){
		amount = Amount;
		Emit = true;
	}

	/// <summary>
	/// This overwrites Amount, so later ReEmit calls reuse the new count.
	/// </summary>
	public void ReEmit(int amount)
	{
		Amount = amount;
				ReEmit ();
		}



}
