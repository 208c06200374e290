/*
 * Decides what an arrow does on contact. Against an object tagged BASH it may deal damage and then
 * deactivates itself. Against any of four named colliders it sticks in place by freezing the
 * projectile reached through linkedTo. Start enables collisions and sticking clears canBeCollided,
 * so a stuck arrow is skipped by the BASH branch from then on.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {

	public Transform linkedTo;
	public GameObject Particle;
	public bool canBeCollided;
	public GlobalReferenceobject GRO;
	public GameObject HitBrilevanParticle;

	// Use this for initialization
	void Start () {
		canBeCollided = true;

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other)
    {
		if (other.tag == "BASH"  && canBeCollided)
		{
			// While either timer is above zero, the arrow passes through and stays active.
			if(other.GetComponent<PlayerControls>().DodgeTimer <= 0 && other.GetComponent<RageModeBehaviour>().RageTriggerTimer <= 0)
			{
        		if(!other.GetComponent<DamageFlash>().enabled && !other.GetComponent<RageModeBehaviour>().IsInRageMode)
        		{
        			other.GetComponent<PlayerControls>().takeDamage(-18);
					HitBrilevanParticle.SetActive(true);
					// With the particle detached, deactivating this arrow below no longer hides
					// it.
					HitBrilevanParticle.transform.parent = null;
        		}
        		this.gameObject.SetActive(false);
			}
		}
		else if(other.name == "collider1" || other.name == "collider2" || other.name == "collider3" || other.name == "collider4")
		{
			linkedTo.GetComponent<ArrowProjectileBehaviour>().rotate = false;
			// Together with rotate set to false, freezing X, Y and rotation leaves the arrow stuck
			// where it hit.
			linkedTo.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			linkedTo.tag = string.Empty;
			GetComponent<Collider>().isTrigger = true;
			canBeCollided = false;
		}
    }

}
