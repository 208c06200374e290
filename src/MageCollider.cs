/*
 * Hit box of a mage that turns player contacts into damage on the linked MageAI. Instant-kill
 * moves (rage, Slash Stomp, Burst ShoulderCharge, Burst Uppercut, Slash Swoop) set HealthAt to 0,
 * and MageAI.Update then calls Die. Other contacts cost health once per swing, with the player's
 * AnimatedTexture.Hit flag as the latch.
 */
using UnityEngine;
using System;

public class MageCollider : MonoBehaviour {
    public Transform linkedObject;
    public MageAI linkedAI;
    public Transform DamageFlashTransform;
    DamageFlash flasher;
    public GlobalReferenceobject GRO;
	void Start()
    {
        flasher = DamageFlashTransform.GetComponent<DamageFlash>();
    }

    void OnTriggerEnter(Collider other)
    {
        try
        {
            if (other.tag == "BASH")
            {
                if (other.GetComponent<RageModeBehaviour>().IsInRageMode || other.GetComponent<AnimatedTexture>().state == "Slash Stomp" || other.GetComponent<AnimatedTexture>().state == "Burst ShoulderCharge" || other.GetComponent<AnimatedTexture>().state == "Burst Uppercut" || other.GetComponent<AnimatedTexture>().state == "Slash Swoop")
                {
                    // Slash Stomp is tested before rage, so a stomp during rage leaves BloodPool
                    // rather than BloodPool2.
                    if (other.GetComponent<AnimatedTexture>().state == "Slash Stomp")
                    {
                        GameObject bloodPool = Instantiate(linkedAI.BloodPool);
                        bloodPool.transform.position = transform.position;

                        bloodPool.transform.parent = null;
                        bloodPool.SetActive(true);
                    }
                    else if (other.GetComponent<RageModeBehaviour>().IsInRageMode)
                    {
                        GameObject bloodPool = Instantiate(linkedAI.BloodPool2);
                        bloodPool.transform.position = transform.position;
                        bloodPool.transform.parent = null;
                        bloodPool.SetActive(true);
                    }
                    else if (GRO.PlayerAnimatedTexture.state == "Burst Uppercut")
                    {

                        // Only a Burst Uppercut kill that is neither a stomp nor in rage counts
                        // toward the shoryuken tally; this state is read from GRO's player
                        // texture.
                        GRO.SST.IncrementShoryuken();
                    }

                    // Setting HealthAt to 0 defers the death to the mage's next Update, where Die
                    // runs.
                    linkedAI.GetComponent<MageAI>().HealthAt = 0;
		            linkedAI.GRO.BloodSplat.Emit = true;
                }
                else if (other.GetComponent<AnimatedTexture>() != null && !other.GetComponent<RageModeBehaviour>().IsInRageMode && other.GetComponent<AnimatedTexture>().animationAt != 0 && !other.GetComponent<AnimatedTexture>().Hit)
                {
                    // Marking Hit makes this swing count once; any player frame except 0 costs 1
                    // of the 75 starting health.
                    other.GetComponent<AnimatedTexture>().Hit = true;
                    linkedAI.HealthAt -= 1;
                    flasher.ReEnable();
                }

		    }
        }
		catch (Exception e)
		{
		    // On any error, such as a BASH object lacking these components, the error is logged
		    // and this collider's object is destroyed, so it takes no further hits.
		    Debug.Log(e);
		    Destroy(gameObject);
		}
	}

    void OnTriggerStay(Collider other)
    {
        try{
            if(other.tag == "BASH"){
                // While touching, the kill check repeats each physics step, so a kill move that
                // starts mid-contact still kills.
                if(other.GetComponent<RageModeBehaviour>().IsInRageMode || other.GetComponent<AnimatedTexture>().state == "Slash Stomp" || other.GetComponent<AnimatedTexture>().state == "Burst ShoulderCharge" || other.GetComponent<AnimatedTexture>().state == "Burst Uppercut" || other.GetComponent<AnimatedTexture>().state == "Slash Swoop"){
                    if(other.GetComponent<AnimatedTexture>().state == "Slash Stomp"){
                        GameObject bloodPool = Instantiate(linkedAI.BloodPool);
                        bloodPool.transform.position = transform.position;
                        
                        bloodPool.transform.parent = null;
                        bloodPool.SetActive(true);
                    }
                    else if(other.GetComponent<RageModeBehaviour>().IsInRageMode){
                        GameObject bloodPool = Instantiate(linkedAI.BloodPool2);
                        bloodPool.transform.position = transform.position;
                        bloodPool.transform.parent = null;
                        bloodPool.SetActive(true);
                    }

			        linkedAI.GetComponent<MageAI>().HealthAt = 0;
		            linkedAI.GRO.BloodSplat.Emit = true;
                }
                else if(other.GetComponent<AnimatedTexture>() != null &&  
                    other.GetComponent<AnimatedTexture>().state == "Slash" &&
                    !other.GetComponent<AnimatedTexture>().Hit && 
                    !other.GetComponent<RageModeBehaviour>().IsInRageMode
                    && other.GetComponent<AnimatedTexture>().animationAt != 0
                       ){
					
					// Only the Slash state deals damage here, by the player's DamageModifier; if
					// OnTriggerEnter already took 1 for this swing, Hit blocks this path.
					other.GetComponent<AnimatedTexture>().Hit = true;
                    linkedAI.HealthAt -= other.GetComponent<PlayerStatHolder>().DamageModifier;
                    flasher.ReEnable();
                }

		    }
		}
		catch (Exception e){
		    Debug.Log(e);
		    Destroy(gameObject);
		}
	}
}
