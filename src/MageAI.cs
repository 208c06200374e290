/*
 * Runs a mage enemy as a state machine keyed on the string state of its MageAnimation.
 * MageViewCollider sets WalkTowards, canAttack and CantWalkFurther, MageCollider lowers HealthAt,
 * and Update turns these into state changes, shots and movement. In play the mage walks up, casts
 * ground shots, rises once the player is frozen and casts air shots until it randomly lands. When
 * HealthAt reaches zero, Die scores the kill, scatters the limbs and moves the object to
 * DestroyPool.
 */
using UnityEngine;

public class MageAI : BaseAI {
	public AudioClip groundAudio;
	public AudioClip airAudio;
	public Transform GroundTransform;
	public Transform AirTransform;
	public Transform upPositionTransform;
	public bool Float;
	public int HealthAt;
	public bool CantWalkFurther;
	public bool WalkTowards;
	public bool Attack;
	public bool Spawned;
	public bool canAttack;
	public Quaternion RotateTowards;
	public Vector3 Scale;
	public GameObject AirBall;
	public GameObject GroundBall;



	/// <summary>
	/// HealthAt starts at 75; a plain hit takes 1 and an instant-kill move sets it to 0.
	/// </summary>
	public override void Start () {
	    HealthAt = 75;
		Spawned = false;

	}
	

	public override void Update () {
	    if (!GRO.GH.Paused  && GRO.psh.Health > 0) {
	        // Faces the player by mirroring z scale: left of the player gives (3, 3, -3),
	        // otherwise (3, 3, 3).
	        if (transform.position.x < GRO.PlayerObject.transform.position.x) {
	            Scale = new Vector3(3, 3, -3);
	        }
	        else {
	            Scale = new Vector3(3, 3, 3);
	        }
		    transform.localScale = Scale;
		    if(HealthAt <= 0){
		        Die();
		    } 
		 

		    if(Attack){
		        switch (GetComponent<MageAnimation>().state){
		            case "Attacking":
		                Random.seed = (int) (Time.realtimeSinceStartup + Time.timeSinceLevelLoad);
		                // FrozenLeft is set to 3 by a ground shot hit, so once the player is
		                // frozen the mage stops ground casting and rises.
		                if(GRO.pc.FrozenLeft > 0){
		                    GetComponent<MageAnimation>().state = "Floating";
		                    Attack = false;
		                }
		               
		            break;
		            case "FloatAttack":
		             Random.seed = (int) (Time.realtimeSinceStartup + Time.timeSinceLevelLoad);
		             // Range(0, 50) returns 0 to 49, so 4 of 50 values land the mage: about an 8%
		             // chance per frame while air attacking.
		             if(Random.Range(0,50) <= 3){
		                GetComponent<MageAnimation>().state = "Landing";
		                Attack = false;
		            }
		            break;
		        }
		    }

		    switch(GetComponent<MageAnimation>().state){
		        // Victory is only set by the paused or player-dead branch below, so once play
		        // resumes the mage comes down.
		        case "Victory": GetComponent<MageAnimation>().state = "Landing";
		        Float  = false;
		        GetComponent<Rigidbody>().useGravity = true;
		        break;
		        case "Floating":
		        Float  = true;
		        GetComponent<Rigidbody>().useGravity = false;
		        // Moves 2% of the remaining gap each frame, so the rise slows near the anchor;
		        // within 0.2 units it settles into FloatIdle.
		        transform.position = Vector3.Lerp(transform.position, upPositionTransform.position, 0.02f);
		        if(Vector3.Distance(transform.position, upPositionTransform.position) < 0.2f){
		            GetComponent<MageAnimation>().state = "FloatIdle";
		        }
		        break;
		        case "FloatIdle":
		        transform.position = Vector3.Lerp(transform.position, upPositionTransform.position, 0.02f);
		        if(canAttack){
		            Attack = canAttack;
		            GetComponent<MageAnimation>().state = "FloatAttack";
		        }
		        break;
		        case "Idle":
		        if(canAttack){
		            Attack = canAttack;
		            GetComponent<MageAnimation>().state = "Attacking";
		        }
		        // Checked after canAttack, so with both flags set Walking wins.
		        if(WalkTowards){
		            GetComponent<MageAnimation>().state = "Walking";
		        }
		        break;
		        case "FloatAttack":
		        // Frame 10 of the cast fires the shot; Spawned latches so it fires once while that
		        // frame shows and rearms when the frame moves on.
		        if(GetComponent<MageAnimation>().animationAt == 10){
		            if(!Spawned){
		                Spawned = true;
		                SpawnAirShot();
		            }
		        }
		        else{
		            Spawned = false;
		        }
		        break;
		        // Gravity brings it down; MageAnimation turns Landing into Idle on the next
		        // collision.
		        case "Landing":
		        Float  = false;
		        GetComponent<Rigidbody>().useGravity = true;
		        break;

		        case "Attacking":

		        if(GetComponent<MageAnimation>().animationAt == 10){
		            if(!Spawned){
		                Spawned = true;
		                SpawnGroundShot();
		            }
		        }
		        else{
		            Spawned = false;
		        }
		        break;
		        case "Walking":
		        // Keeps the float anchor 4.45299 units above the walking mage, so a later rise
		        // starts from where it stopped.
		        upPositionTransform.position = new Vector3(transform.position.x, transform.position.y + 4.45299f, transform.position.z);
		        if(!CantWalkFurther){
		            // Steps along local -forward at one unit per second until the MageEndCollider
		            // trigger sets CantWalkFurther.
		            transform.Translate(Vector3.forward * -1 * Time.deltaTime);
		        }
		        if(canAttack){
		            Attack = canAttack;
		            GetComponent<MageAnimation>().state = "Attacking";
		        }
		        break; 
		    }

	    }
	    else {
	        // While paused, or once the player's health is 0 or below, the mage floats to its
	        // anchor and shows Victory once within 0.2 units.
	        Float  = true;
	        GetComponent<Rigidbody>().useGravity = false;
	        transform.position = Vector3.Lerp(transform.position, upPositionTransform.position, 0.02f);
	        if(Vector3.Distance(transform.position, upPositionTransform.position) < 0.2f){
	            GetComponent<MageAnimation>().state = "Victory";
	        }
	        else {
	            GetComponent<MageAnimation>().state = "Floating";
	        }
        }
	}


	/// <summary>
	/// Plays the cast sound through the main camera's CameraScripts and activates a fresh copy of
	/// GroundBall at GroundTransform.
	/// </summary>
	void SpawnGroundShot(){
	    Camera.main.GetComponent<CameraScripts>().PlayAudio(groundAudio);
	    GameObject go = Instantiate(GroundBall);
	    go.transform.position = GroundTransform.position;
	    go.transform.rotation.eulerAngles.Set(0, 0, 0);
	    go.SetActive(true);
	}

	void SpawnAirShot(){
	    Camera.main.GetComponent<CameraScripts>().PlayAudio(airAudio);
	    GameObject go = Instantiate(AirBall);
	    go.transform.position = AirTransform.position;
	    go.transform.rotation.eulerAngles.Set(0, 0, 0);
	    go.SetActive(true);
	}

	

	public override void Die() {
	    GRO.BackgroundBuildingScripts.Stop = false;
	    var rnd = 0;
	     // Screen points count up from the bottom, so y is flipped before the point is passed to
	     // AddScore.
	     Vector2 pos = new Vector2(
	        Camera.main.WorldToScreenPoint(transform.position).x,
	        Screen.height - Camera.main.WorldToScreenPoint(transform.position).y);
	    Camera.main.GetComponent<CollectorGUI>().AddScore(pos, 1);
	    GRO.psh.SorcerersKilled++;
	    GRO.KillCounter.Increment = true;
			GRO.BloodRushCounter.Activate = true;

	    try
	    {
	        // With rnd at 0 the limb branch always runs; each limb is placed at the mage and
	        // unparented so it stays when the mage is deactivated.
	        if(rnd == 0){
	            HeadBit.SetActive(true);
	            LeftArmBit.SetActive(true);
	            RightArmBit.SetActive(true);
	            LeftLegBit.SetActive(true);
	            RightLegBit.SetActive(true);


	            HeadBit.transform.position = transform.position;
	            LeftArmBit.transform.position =  transform.position;
	            RightArmBit.transform.position = transform.position;
	            LeftLegBit.transform.position = transform.position;
	            RightLegBit.transform.position = transform.position;

	            HeadBit.transform.parent = null;
	            LeftArmBit.transform.parent = null;
	            RightArmBit.transform.parent = null;
	            LeftLegBit.transform.parent = null;
	            RightLegBit.transform.parent = null;
	        }

	    }
	    catch (System.SystemException e)
	    {
	        // A missing limb lands here and is only logged, so the soul spawn and removal below
	        // still run.
	        Debug.Log(e.Message);
	    }
		GRO.BloodRushCounter.GetComponent<BloodrushCounter>().Activate = true;
	    if(soul != null){
	        GameObject blood = Instantiate(soul);
	        blood.SetActive(true);
	        blood.transform.position = new Vector3(transform.position.x + 3 , transform.position.y, transform.position.z);
	    }
	    // Once inactive the mage gets no more Update calls, and it is parented under DestroyPool.
	    gameObject.SetActive(false);
	    transform.parent = GRO.DestroyPool.transform;


	}

}
