/*
 * Plays a frame-by-frame texture animation on this object's mesh by swapping its material texture
 * during each physics step. FixedUpdate picks the texture list that matches the state string and
 * advances a frame timer. It then calls HandleExitAnimation, which moves animationAt forward once
 * timerAt passes maxTimer. At the end of a list, that method either loops, holds the last frame,
 * switches to another state, or calls UseAttackTimer, which returns attack states to Moving or
 * Jump after a short wait. Several of these checks read PlayerControls from the same GameObject,
 * and every step is wrapped so that an exception is only logged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AnimatedTexture : MonoBehaviour {

	public SpriteParticelEmitter BurstParticleEmitter;
	public SpriteParticelEmitter FootParticleEmitter;

	public Texture GargulaBloodRushTexture;

	public SpriteParticelEmitter DustEmitter;

	public GlobalReferenceobject GRO;

	GameObject Player;

	PlayerControls pc;

	public bool Hit;
	
	RageModeBehaviour rgb;

	MeshRenderer mr;
	
	GlobalHolder gh;
	
	/// <summary>
	/// Name of the animation being played; FixedUpdate maps it to a texture list, and the
	/// end-of-list logic rewrites it to chain one animation into the next.
	/// </summary>
	public String state;
	
	public bool ResetAnim;
	
	/// <summary>
	/// Index into currentTextures; FixedUpdate only reads a frame while this index is below the
	/// list's Count, so an out-of-range index leaves the last texture on screen.
	/// </summary>
	public int animationAt = 0;
	
	public float timerAt;

	public float attackTimer;
	
	/// <summary>
	/// Seconds per frame; it is only set here for an object tagged BASH, to 1/14 s (about 0.071, 14
	/// frames per second) in rage mode and otherwise 0.1 s (10 frames per second).
	/// </summary>
	public float maxTimer;
	
	public Texture currentTexture;

	public AudioClip FootstepSound;
	
	/// <summary>
	/// When set, the object deactivates itself at the end of its list instead of choosing a next
	/// state.
	/// </summary>
	public bool isBlood;
	/// <summary>
	/// Holds a reference to one of the lists below, not a copy, so it always plays that list's
	/// current contents.
	/// </summary>
	List<Texture> currentTextures = new List<Texture>();
	
	public Transform ParticleEmitterStatue;

	public Transform footEmitterOne;

	public Transform footEmitterTwo;

	public List<Texture> roflStomp = new List<Texture>();

	public List<Texture> idleTextures = new List<Texture>();

	public List<Texture> movingTextures = new List<Texture>();

	public List<Texture> climbingTextures = new List<Texture>();

	public List<Texture> slashTextures = new List<Texture>();

	public List<Texture> wingBlockTextures = new List<Texture>();

	public List<Texture> airDodgeTextures = new List<Texture>();	

	public List<Texture> groundDodgeTextures = new List<Texture>();	

	public AudioClip FREESOUND;

	public bool IsNotPlayer;

	public List<Texture> slashComboOneTextures = new List<Texture> ();
	public List<Texture> slashComboOneRageTextures = new List<Texture> ();
	public List<Texture> slashComboOneTwoTextures = new List<Texture>();
	public List<Texture> slashComboOneTwoRageTextures = new List<Texture>();
	public List<Texture> slashComboOneThreeTextures = new List<Texture>();
	public List<Texture> slashComboOneThreeRageTextures = new List<Texture>();
	public List<Texture> slashComboOneFourTextures = new List<Texture>();
	public List<Texture> slashComboOneFireBreathTextures = new List<Texture>();


	public List<Texture> jumpTextures = new List<Texture>();

	public List<Texture> doubleJumpTextures = new List<Texture>();

	public List<Texture> frozenTextures = new List<Texture>();



	public List<Texture> glideTextures = new List<Texture> ();

	public List<Texture> BurstUppercutTextures = new List<Texture>();

	public List<Texture> BurstShoulderChargeTextures = new List<Texture> ();

	public List<Texture> SwoopAttack = new List<Texture>();

	public List<Texture> AirAttack = new List<Texture>();

	public List<Texture> BuildingAttack = new List<Texture>();

	public bool Reviving;


	/// <summary>
	/// The cached lookups are wrapped so that a failure is logged and Start still fetches the
	/// renderer; play begins on the idle list.
	/// </summary>
	void Start () {
		try{
		Player = GRO.PlayerObject;

		pc = GRO.pc;

		rgb = GRO.RageModeBehaviour;
		}
		catch(Exception e){
			Debug.Log(e.Message);
		}
		mr = GetComponent<MeshRenderer>();
		gh = GRO.GH;
		currentTextures = idleTextures;

	}

	/// <summary>
	/// Bursts 100 particles from each foot emitter; the walk loop calls it each time the cycle
	/// wraps.
	/// </summary>
	void EmitFeet(){
		footEmitterOne.GetComponent <ParticleSystem> ().Emit(100);
		footEmitterTwo.GetComponent<ParticleSystem> ().Emit(100);

	}
	
	public void EmitDust() {
		Camera.main.GetComponent<CameraScripts> ().PlayAudio (FREESOUND);
		Camera.main.GetComponent<CameraShake> ().Shake ();
	}

	void FixedUpdate () {
		try {
			// While rage is triggering or the object is reviving, only the blood-rush texture is
			// shown, and neither the timer nor the frame index moves.
			if (GRO.RageModeBehaviour.TriggeringRage == true || GRO.RageModeBehaviour.triggerRageNow == true || Reviving) {
				transform.GetComponent<Renderer> ().material.mainTexture = GargulaBloodRushTexture;
			} else {
			if(!gh.Paused) {
				
			
				if (tag == "BASH") {
					
					if (rgb.IsInRageMode == true) { 
					
						maxTimer = 1f / 14f;
					}
					else {
						maxTimer = 0.1f;
					}
				}
				
				// Inside FixedUpdate, Time.deltaTime is the fixed step; with a 0.02 s step and
				// maxTimer 0.1, a frame advances after about five or six steps.
				if (rgb.TriggeringRage == false) {
					
					timerAt += 1f * Time.deltaTime;
				}
			
			
				// Runs before the state lookup below, so it steps through the list that was chosen
				// on the previous call.
				HandleExitAnimation();
			
				// The footstep plays once per footfall: on the step the walk reaches frame index 3,
				// when the frame timer has just restarted.
				if (animationAt == 3 && state == "Moving" && timerAt == 0) {
					GRO.cs.PlayAudio (FootstepSound);
					if (rgb.IsInRageMode) {
							GRO.CamShake.Shake ();
					}
			}
			
				// Shows the texture picked on the previous step, so a state change appears one
				// fixed step later.
				mr.material.mainTexture = currentTexture;
			
			
				// A state that matches no case keeps the previous list.
				switch (state) {
				
				case  "Idle":
					currentTextures = idleTextures;
					break;
				case "Moving":
					currentTextures = movingTextures;
					break;
				case "Slash":
					currentTextures = slashTextures;
					break;
				case "Jump":
					currentTextures = jumpTextures;			
					break;
				case "Climbing":
					currentTextures = climbingTextures;			
					break;					
				case "DoubleJump":
					currentTextures = doubleJumpTextures;			
					break;		
				case "Frozen":
					currentTextures = frozenTextures;			
					break;						
				// Only combo steps 1-1 to 1-3 have separate rage-mode lists.
				case "Slash 1-1":
					if(GRO.RageModeBehaviour.IsInRageMode == true){
						currentTextures = slashComboOneRageTextures;			
					}
					else
					{
						currentTextures = slashComboOneTextures;			
					}
					break;
				case "Slash 1-2":
					if(GRO.RageModeBehaviour.IsInRageMode == true){

						currentTextures = slashComboOneTwoRageTextures;			
					}
					else
					{
						currentTextures = slashComboOneTwoTextures;		
					}
					break;
				case "Slash 1-3":
					if(GRO.RageModeBehaviour.IsInRageMode == true){

						currentTextures = slashComboOneThreeRageTextures;			
					}
					else
					{
						currentTextures = slashComboOneThreeTextures;		
					}
					break;
				case "Slash 1-4":
					currentTextures = slashComboOneFourTextures;
					break;
				case"WingBlock":
					currentTextures = wingBlockTextures;		
					break;
				case "AirDodge":
					currentTextures = airDodgeTextures;		
					break;
				case "GroundDodge":
					currentTextures = groundDodgeTextures;		
					break;
				case "Slash FireBreath":
					currentTextures = slashComboOneFireBreathTextures;		
					break;
				case "Slash Stomp":
					currentTextures = roflStomp;
					break;
				case "Glide":
					currentTextures = glideTextures;
					break;
				case "Burst Uppercut":
					currentTextures = BurstUppercutTextures;
					break;
				case "Burst ShoulderCharge":
					currentTextures = BurstShoulderChargeTextures;
					break;
				case "Slash Swoop":
					currentTextures = SwoopAttack;
					break;
				case "Air Slash":
					currentTextures = AirAttack;
					break;
				case "Wall Slash":
					currentTextures = BuildingAttack;
					break;
			}
			
				if (animationAt < currentTextures.Count) {
					currentTexture = currentTextures [animationAt];
				}
			
			}
		}
	}
    catch(Exception e){
			Debug.Log (e.Message);
		}
	}


    /// <summary>
    /// Acts only once timerAt exceeds maxTimer; it then resets the timer and either advances a
    /// frame, holds, or handles the end of the list.
    /// </summary>
    void HandleExitAnimation() {
	try
{
        if (timerAt > maxTimer)
{
	
	
		timerAt = 0;
		
		// Advances only when not on the last frame, while BuildingDragTimer is not positive, and
		// not at GroundDodge frame 2 during a building dodge. GroundDodge also holds frame 2 while
		// DodgeTimer is positive. With four textures, indices 0 to 2 advance and index 3 reaches
		// the end handling.
		if (animationAt < currentTextures.Count - 1 && GetComponent<PlayerControls>().BuildingDragTimer <= 0
			&& !(animationAt == 2 && state == "GroundDodge" && GetComponent<PlayerControls>().buildingDodge)) {
			animationAt++;

			// On reaching frame 2 of Slash 1-2, unless slashMax is Slash 1-2, the body is launched
			// with velocity (4, 12, 0) and dust is emitted.
			if (state == "Slash 1-2" && animationAt == 2) {
				if(GetComponent<PlayerControls>().slashMax != "Slash 1-2"){
					GetComponent<Rigidbody>().velocity = new Vector3(4,12,0);
					DustEmitter.ReEmit(1);

				}

			}
			if (state == "Slash FireBreath" && animationAt == 1) {
				DustEmitter.ReEmit(1);
			}

		}
		else if(animationAt == 2 && state == "GroundDodge" && GetComponent<PlayerControls>().DodgeTimer > 0)
		{
		//do nothing
		}
        else
        {
            
            // The end handling runs again each time the timer passes maxTimer while animationAt
            // remains on the last index.
            if (isBlood)
            {
										gameObject.SetActive(false);
			}
			else{

				// Looping states return to frame 0, one-shot states stay on their last frame, and
				// some states pass into Jump or Climbing.
				switch(state)
				{
				case "Slash Stomp":
					animationAt = roflStomp.Count - 1;
					break;
				case "AirDodge":
					animationAt = 0;
					state = "Jump";
					break;
				case "GroundDodge":
					animationAt = 0;
					state = "Climbing";
					break;
				case "Frozen":
					animationAt = frozenTextures.Count - 1;			
					break;	
				case "DoubleJump":
					animationAt = doubleJumpTextures.Count - 1;	
					state = "Jump";					
					break;		
				case "Jump":
	
					animationAt = currentTextures.Count - 1;
					break;
				case "Slash":
					// Attack states stay on their last frame until UseAttackTimer changes the
					// state.
					UseAttackTimer();
					break;
				case "Slash 1-1":
					UseAttackTimer();
					break;
				case "Slash 1-2":
					UseAttackTimer();
					break;
				case "Slash 1-3":	
					UseAttackTimer();
					break;
				case "Slash 1-4":				
					UseAttackTimer();
					break;
				case "Slash FireBreath":
					UseAttackTimer();
					break;
				case "Moving":
					EmitFeet();
					animationAt = 0;			
					break;
				case "Burst Uppercut":
					animationAt = 0;
					// Finishing the uppercut clears UppercutBurstLeft and then falls into Jump.
					GRO.pc.UppercutBurstLeft = 0;
					state = "Jump";		
					break;
				case "Burst ShoulderCharge":
					animationAt = 0;
					break;
				case "Swoop Attack":
					animationAt = 0;
					break;
				case "Air Slash":
					animationAt = AirAttack.Count - 1;
					break;
				case "Wall Slash":
					animationAt = BuildingAttack.Count - 1;
					break;
				default:
					animationAt = 0;
					break;
				}

			}
		
	}
}
}
	catch (Exception e) {
		Debug.Log (e.Message);
	}
}
/// <summary>
/// attackTimer grows only when this method is called, once per maxTimer period. With a 0.02 s step,
/// the first call reaches exactly 0.02, which is not greater than the limit, so the second call
/// changes the state.
/// </summary>
public void UseAttackTimer()
        {
			// when an animation ends, how long does a 2nd attack need to be pressed to chain the attack
            attackTimer += Time.deltaTime;
            if (attackTimer > 0.02f)
            {
												// FireBreath lands in Jump; every branch that
												// changes state also resets attackTimer, so the next
												// attack starts counting from zero.
												if (state == "Slash FireBreath") {
													state = "Jump";
													animationAt = 0;
													attackTimer = 0;
											

												} else {
													if (state.Contains ("Slash")) {
														// Slash 1-2 continues as Jump with isDown cleared if
														// chainAttackx4 is known; otherwise it returns to
														// Moving with isDown set, like the other slashes.
														if (state != "Slash 1-2") {
															state = "Moving";
															animationAt = 0;
															attackTimer = 0;
														} else {
															if (gh.playerInfo.playerSkills.chainAttackx4.knows == true) {
																state = "Jump";
																GetComponent<PlayerControls>().isDown = false;
																animationAt = 0;
																attackTimer = 0;

															} else {
																state = "Moving";
																GetComponent<PlayerControls>().isDown = true;
																animationAt = 0;
																attackTimer = 0;
															}
															
												
														}
													
													} else {
														// Burst states clear both burst counters on this
														// object's PlayerControls and return to Moving.
														if (state.Contains ("Burst")) {
														GetComponent<PlayerControls>().ShoulderChargeBurstLeft = 0f;
														GetComponent<PlayerControls>().UppercutBurstLeft = 0f;
															state = "Moving";
															animationAt = 0;
															GetComponent<PlayerControls>().isDown = false;
															attackTimer = 0;

														}
													}
												}
            }

        }
	
}
