/*
 * Moves a mage projectile and applies its hit: ground shots slide along local -x and freeze the
 * player through DoGround, while air shots aim once at the player and deal damage on contact.
 */
using UnityEngine;

class MageBall : MonoBehaviour {

    public bool isAir;
    public bool isDemon;
    public GlobalReferenceobject GRO;
    public bool rotated;

	void FixedUpdate () {
	    if(!isAir){
	        // This runs in the fixed step, so the ground shot covers 0.1 units per physics tick
	        // whatever the frame rate.
	        transform.Translate(-Vector3.right * 0.1f);
	    }
	    else {
	        if(!rotated){
	            // A Lerp factor of 1 turns the air shot all the way toward the player at once.
	            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(GameObject.FindGameObjectWithTag("BASH").transform.position - transform.position), 1f);       
	            rotated = true;

	        }
	        transform.Translate(Vector3.forward * 0.3f);
	    }
	}

    public void DoGround(){
        // A dodging or raging player is unaffected and the shot keeps going; otherwise the player
        // is frozen with FrozenLeft 3, its burst counters are cleared and the shot is parked under
        // DestroyPool.
        if(GRO.pc.DodgeTimer <= 0 && !GRO.RageModeBehaviour.IsInRageMode){
			GRO.pc.FrozenLeft = 3;
			GRO.pc.glowPlayer = 0;
			GRO.pc.UppercutBurstLeft = 0;
			GRO.pc.ShoulderChargeBurstLeft = 0;
			GRO.pc.BothRelease();
            gameObject.SetActive(false);
            transform.parent = GRO.DestroyPool.transform;
        }
    }

    void DoAir(){
        if(GRO.pc.DodgeTimer <= 0){
                gameObject.SetActive(false);
                transform.parent = GRO.DestroyPool.transform;
        }
    }

    void OnTriggerEnter(Collider other){
        // Ground shots are ignored here; their hit comes through MageGroundCollider.
        if(!isDemon && isAir && other.tag == "BASH"){
            try{
                if(!GRO.RageModeBehaviour.IsInRageMode){
                    other.GetComponent<PlayerControls>().takeDamage(45);
                }
                // Damage is skipped in rage, but the shot still disappears only when the player is
                // not dodging.
                if(GRO.pc.DodgeTimer <= 0){
                    gameObject.SetActive(false);
                    transform.parent = GRO.DestroyPool.transform;
                }
                } catch(System.Exception e){
                    Debug.Log(e.Message);
                }
        }
    }

}
