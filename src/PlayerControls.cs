/*
 * Moves a Rigidbody player character and runs its move set from a shared state string on
 * GRO.PlayerAnimatedTexture plus a set of float countdowns. The input methods (touch, Slash,
 * Block, Dodge, BothRelease) only set those countdowns, flags and states. FixedUpdate turns them
 * into forces and steps along the local -X axis, checking them in a fixed priority order. Update
 * resolves freeze, shake, animation state and fire emitters each frame. The collision callbacks,
 * keyed on collider object names, mark ground, wall and side-building contact. Skill flags read
 * through GRO.GH decide which moves are open.
 */
using UnityEngine;
public class PlayerControls : MonoBehaviour
{
	
	public AudioClip SwoopAttackSound;
	public GargulaViewColl 	viewCollider;
	public GlobalReferenceobject GRO;
	public float MaxFallSpeed = 60;
	public bool Idle;
    public bool canSwoopAttack = true;
	public AudioClip FREESOUND;
	/// <summary>
	/// Seconds of freeze left; while above zero Update forces the "Frozen" state, and each touch or
	/// Slash press cuts it by 0.1.
	/// </summary>
	public float FrozenLeft = 0;
	public AudioClip DamageSound;
	public AudioClip LandingSound;
	public brilevanAttackScript brilevanA;
	private GlobalHolder gh;
	/// <summary>
	/// True while touching a ground-like collider; set in OnCollisionEnter and OnCollisionStay,
	/// cleared in OnCollisionExit and by the fire-breath finisher.
	/// </summary>
	public bool isDown  = false;
	public AudioClip SlashSound;
	public AudioClip slideSound;
	public AudioClip impactSound;
	public Transform collidedTransform;
	public AudioClip JumpSound;
	public AudioClip DoubleJumpSound;
	public float forwardSpeed = .3f; //player forward speed
	public Vector3 startPoint;
	public int timer;
    public bool doubleJump = false;
	/// <summary>
	/// Dodge countdown that also scales dodge speed; it rests near -2 when idle because FixedUpdate
	/// keeps decrementing it until it passes that floor, and takeDamage ignores hits while it is
	/// above zero.
	/// </summary>
	public float DodgeTimer= -1;
	public float ClimbRate = .8f;
	CinematicAnimation CA;
	float jumpHeight;
	float attackSpeed;
	float PickupCollectTime;
	/// <summary>
	/// Time left in the current chained slash lunge, also used as its speed factor in FixedUpdate.
	/// </summary>
	public float AttackTimer;
	private string stateBefore;
	Vector3 originPosition;
    float shake_intensity,shake_decay;
	bool shake = false;
	public bool Blocking = false;
    public bool gliding = false;
    public Vector3 glideVelocity;
	public ParticleHolder ph;
    public Quaternion Rot;
	/// <summary>
	/// While above zero, FixedUpdate skips normal movement; set to 1 on a fast slide onto a side
	/// building, and shortened by 0.2 per touch press.
	/// </summary>
	public float BuildingDragTimer = 0;
	public bool DEBUG_SKILL_MODE = false;
	public bool onSideBuilding = false;
	public GameObject FireballEmitter;
	public GameObject FireballEmitterTwo;
	public float BlockAt = 0;
	VelocityCalculator vCalc;
	/// <summary>
	/// Movement multiplier for the current step: ClimbRate on a side building, otherwise 1.
	/// </summary>
	float currRate = 0;
	/// <summary>
	/// Last state of the slash chain the player may reach, set in Start from skill flags; a Slash
	/// press at this state restarts the chain at "Slash".
	/// </summary>
	public string slashMax;
	/// <summary>
	/// Boost length in seconds assigned to BoostTimeLeft when superFlight is activated; while
	/// boosting, touch, Slash and Dodge do nothing.
	/// </summary>
	public float BoostTimeTrigger = 60;
	public float BoostTimeLeft = 0;
	public GameObject RageModeAura;
	public GameObject BoostModeAura;
	float glowAt = 0;
	bool FadeIn = false;
	bool USESGLOW = false;
	public float GlowRate = 0;
	float glowlow = 0;
	public float glowPlayer = 0;
	/// <summary>
	/// Uppercut and shoulder-charge timers; a value set while frozen marks the burst as pending,
	/// and it is restarted at 1.8 seconds when the freeze ends.
	/// </summary>
	public float UppercutBurstLeft = 0;
	public float ShoulderChargeBurstLeft = 0;
	public float SwoopSlash = 0;
	public float AirSlash = 0;
	public float WallAttack = 0;
	public bool buildingDodge = false;
	/// <summary>
	/// Allows one swoop per landing; set by ground and side-building contact, cleared as soon as
	/// the swoop moves.
	/// </summary>
	bool canSwoop = false;
	void Start()
	{
		vCalc = GetComponent<VelocityCalculator>();
		try{
			startPoint = transform.position;
			CA =GRO.CinematicAction;
	
			// Seeds Unity's random generator from the frame time at startup, which the shake
			// offset in Update later draws from.
			Random.seed = (int)(Time.deltaTime*100* Time.time);
	
			gh = GRO.GH;
	
			ph.enabled = true;
			// Checks run from the strongest skill down, so knowing fireBreathCombo gives the full
			// five-step chain even if the x4 or x5 flags are false.
			if(GRO.GH.playerInfo.playerSkills.fireBreathCombo.knows || DEBUG_SKILL_MODE == true)
			{
				slashMax = "Slash 1-5";
			}
			else if(GRO.GH.playerInfo.playerSkills.chainAttackx5.knows )
			{
				slashMax = "Slash 1-4";
			}
			else if(GRO.GH.playerInfo.playerSkills.chainAttackx4.knows)
			{
				slashMax = "Slash 1-3";
			}
			else
			{
				slashMax = "Slash 1-2";
			}
			// Stone skin that is already active at start turns on the health-based glow pulse in
			// AnimateGlow.
			if(GRO.GH.playerInfo.playerSkills.stoneSkin.Activated)
			{
				USESGLOW = true;
				glowAt = 0;
			}
		}
		catch(UnityException error)
		{
			Debug.Log(error);
		}
	}
	/// <summary>
	/// Called from Update while alive: stone skin switches off for good once health falls under
	/// half of MaxHealth, and a pending superFlight activation is consumed here into a fresh boost.
	/// </summary>
	public void SkillUpdate()
	{
		if(GRO.psh.Health < GRO.psh.MaxHealth/2)
		{
			USESGLOW = false;
			GRO.GH.playerInfo.playerSkills.stoneSkin.Activated = false;
		}
		USESGLOW = GRO.GH.playerInfo.playerSkills.stoneSkin.Activated;

		if(GRO.GH.playerInfo.playerSkills.superFlight.Activated)
		{
			USESGLOW = false;
			GRO.GH.playerInfo.playerSkills.superFlight.Activated = false;
			BoostTimeLeft = BoostTimeTrigger;
		}
	}
	/// <summary>
	/// Inspector toggles read once by FixedUpdate and cleared; TargOne activates superFlight, so a
	/// boost starts on the next Update, while the other three only reset themselves.
	/// </summary>
	public bool TargOne = false;
	public bool TargTwo = false;
	public bool TargThree = false;
	public bool TargFour = false;
	void FixedUpdate () {
		if(TargOne)
		{
			TargOne = false;
			GRO.GH.playerInfo.playerSkills.superFlight.Activated = true;

		}
		if(TargTwo)
		{
			TargTwo = false;
		}
		if(TargThree)
		{
			TargThree = false;
		}
		if(TargFour)
		{
			TargFour = false;
		}




		// Each move below is a MovePosition toward a point 100 units ahead along local -X, so
		// MoveTowards never reaches the target and the step length is just its max distance: for
		// example Time.deltaTime 0.02 × 20 × currRate 0.8 moves 0.32 units.
		try{
			if(onSideBuilding)
			{
				currRate = ClimbRate;
			}
			else
			{
				currRate = 1;
			}
			// Extra gravity while alive and not gliding or swooping: AddForce with mass ×
			// acceleration gives an acceleration independent of mass. "Slash Stomp" adds 98.1
			// downward and then also takes the non-fire-breath branch below, adding 20 more; fire
			// breath gets only 7.848; other states get 20, except while rage is triggering.
			if(GetComponent<PlayerStatHolder>().Health > 0)
			{
				if(!gliding && SwoopSlash <= 0)
				{

					if(GRO.PlayerAnimatedTexture.state == "Slash Stomp")
					{
						transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.up)*GetComponent<Rigidbody>().mass*-9.81f*10);
					}
					if(GRO.PlayerAnimatedTexture.state == "Slash FireBreath")
					{
						transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.up)*GetComponent<Rigidbody>().mass*-9.81f*.8f);
					}
					else if(!GetComponent<RageModeBehaviour>().TriggeringRage)
					{
						transform.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.up)*GetComponent<Rigidbody>().mass*-20f);
					}
				}
                // Normal movement runs only when no timed move is active; otherwise the else-if
                // chain below picks one move in this order: wall attack, air slash, swoop,
                // shoulder charge, uppercut, block, dodge.
                if(BuildingDragTimer <= 0 && FrozenLeft <= 0 && Blocking == false && DodgeTimer <= 0 && UppercutBurstLeft <= 0 && ShoulderChargeBurstLeft <= 0 && SwoopSlash <= 0 && AirSlash <= 0 && WallAttack <= 0)
				{
					// While rage is being triggered the player holds position with no scripted
					// movement.
					if(GRO.RageModeBehaviour.TriggeringRage || GRO.RageModeBehaviour.triggerRageNow)
					{

					}
				    else if(GRO.RageModeBehaviour.IsInRageMode)
					{
						transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*30*currRate));
					}
					else if(BoostTimeLeft > 0)
					{
						if(!onSideBuilding)
						{
							GRO.PlayerAnimatedTexture.state = "Glide";
							// Boost flight climbs at 15 units per second below height 50 and flies
							// level above it, with a forward speed of 50 along local -X.
							if(transform.position.y < 50)
							{
								transform.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(-50,15,0));
							}
							else
							{
								transform.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(-50,0,0));
							}
						}
						else
						{
							transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*30*currRate*1.2f));

						}

					}
					else if(GRO.PlayerAnimatedTexture.state == "Slash Stomp")
					{
						transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*20*currRate));
					}
					else if(GRO.PlayerAnimatedTexture.state.Contains("Slash"))
					{
						if(GRO.PlayerAnimatedTexture.state == "Slash FireBreath")
						{
							transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*20*currRate));
						}
						else
						{
							// Lunge speed falls linearly with AttackTimer: at 0.8 it is 22 × 0.8 ×
							// 1.4 = 24.64 units per second, dropping to zero after 0.8 seconds of
							// steps, and then the timer is clamped to 0.
							if(AttackTimer >= 0)
							{
								AttackTimer -= Time.deltaTime;
								transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*22*AttackTimer*1.4f*currRate));
							}
							else
							{
								AttackTimer = 0;
							}


						}
					}
					else
					{
						transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*20*currRate));
					}
				}
				else if(WallAttack > 0)
				{
					// Speed of the wall attack, air slash and swoop scales with their own timers
					// or currRate; when each timer runs out the animation is reset to "Climbing"
					// or "Jump" at frame 1.
					transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*40*WallAttack));
					WallAttack -= Time.deltaTime;
					if(WallAttack <= 0)
					{
						GRO.PlayerAnimatedTexture.state = "Climbing";
						GRO.PlayerAnimatedTexture.animationAt = 1;
					}
				}
				else if(AirSlash > 0)
				{
					transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*20*currRate));
					AirSlash -= Time.deltaTime;
					if(AirSlash <= 0)
					{
						GRO.PlayerAnimatedTexture.state = "Jump";
						GRO.PlayerAnimatedTexture.animationAt = 1;
					}
				}
				else if(SwoopSlash > 0)
				{
					canSwoop = false;
					transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*100*SwoopSlash));
					SwoopSlash -= Time.deltaTime;
					if(SwoopSlash <= 0)
					{
						GRO.PlayerAnimatedTexture.state = "Jump";
						GRO.PlayerAnimatedTexture.animationAt = 1;
					}
				}

				else if(ShoulderChargeBurstLeft > 0 && FrozenLeft <= 0)
				{
					ShoulderChargeBurstLeft -= Time.deltaTime;
					// Velocity is set in world X, not rotated: at 1.8 seconds left the charge
					// moves at 22, at 0.9 seconds at 11, fading to zero.
					float atLoc = ((ShoulderChargeBurstLeft)/1.8f);
					transform.GetComponent<Rigidbody>().velocity = new Vector3(22*(atLoc),0,0);
				}
				else if(UppercutBurstLeft > 0 && FrozenLeft <= 0)
				{
					UppercutBurstLeft -= Time.deltaTime;
					transform.GetComponent<Rigidbody>().velocity = new Vector3(3,6,0);
				}

				else if(Blocking == true)
				{
					GRO.PlayerAnimatedTexture.state = "WingBlock";
					GRO.PlayerAnimatedTexture.animationAt = 0;
					// BlockAt acts as both time left and speed scale for a short slide while
					// blocking; once it drops below zero the player stands still in the block.
					if(BlockAt >= 0)
					{
						BlockAt -= Time.deltaTime;
						transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*22*BlockAt*currRate));
					}
				}
				else if(DodgeTimer > 0)
				{
					// A dodge started on a side building does not move or count down here; with
					// the GroundDodge check below, its timer holds until BothRelease or a
					// collision sets it to 0, or the state changes.
					if(!buildingDodge)
					{
						transform.GetComponent<Rigidbody>().MovePosition(Vector3.MoveTowards(transform.position,transform.position + (transform.TransformDirection(new Vector3(-1,0,0))*100),Time.deltaTime*40*DodgeTimer));
						DodgeTimer -= Time.deltaTime;
					}
				}
				else
				{
					if(isDown && Idle)
					{
						
					}
					else
					{
						// Drag timer runs down only outside the idle-on-ground case, so normal
						// movement resumes after a slide.
						BuildingDragTimer -= Time.deltaTime;
						GRO.PlayerAnimatedTexture.animationAt = 0;
					}
				}
				// Blocking lasts only while the state stays "WingBlock"; any other system changing
				// the state ends the block on the next physics step.
				if(GRO.PlayerAnimatedTexture.state != "WingBlock")
				{
					Blocking = false;
				}
				// Second decrement: an air dodge therefore runs down twice per step, once in its
				// branch above and once here.
				if(DodgeTimer > -2 && GRO.PlayerAnimatedTexture.state != "GroundDodge")
				{
					DodgeTimer -= Time.deltaTime;
				}
				// Rotation eases toward Rot, the target set by collisions and the ground sweep; it
				// turns faster in rage mode and is frozen while rage is being triggered.
				if(GRO.RageModeBehaviour.IsInRageMode)
				{
					transform.rotation = Quaternion.Lerp(transform.rotation,Rot,0.14f);
				}
				else if(!GRO.RageModeBehaviour.triggerRageNow)
				{
					transform.rotation = Quaternion.Lerp(transform.rotation,Rot,0.1f);
				}
				// Clamps downward speed to MaxFallSpeed, 60 by default, keeping x and z.
				if(transform.GetComponent<Rigidbody>().velocity.y < -MaxFallSpeed)
				{
					transform.GetComponent<Rigidbody>().velocity = new Vector3(transform.GetComponent<Rigidbody>().velocity.x,-MaxFallSpeed,transform.GetComponent<Rigidbody>().velocity.z);
				}
			}
			else
			{
				// Dead body falls under plain 9.8 gravity with no movement control.
				transform.GetComponent<Rigidbody>().AddForce(new Vector3(0,-1,0)* GetComponent<Rigidbody>().mass* 9.8f);
			}
		}
		catch(UnityException e)
		{
			Debug.Log(e.Message);
		}
	}


	void Update()
	{
		// Glow is animated every frame, even after death, before any of the alive-only logic.
		AnimateGlow();
		try{
			if(GRO.psh.Health > 0)
			{
				SkillUpdate();
				if(GRO.GH.playerInfo.playerSkills.superFlight.Activated )
				{
					GRO.GH.playerInfo.playerSkills.superFlight.Activated = false;
					BoostTimeLeft = BoostTimeTrigger;
				}
				if(BoostTimeLeft > 0)
				{
					BoostTimeLeft -= Time.deltaTime;
				}
				BoostModeAura.SetActive(BoostTimeLeft > 0 && !onSideBuilding);
				RageModeAura.SetActive(GRO.RageModeBehaviour.IsInRageMode && !onSideBuilding);
				// A first-pair slash with longer chains available cannot continue off the ground,
				// so the player drops to "Jump" instead.
				if(GRO.PlayerAnimatedTexture.state == "Slash 1-2" && slashMax != "Slash 1-2" && !brilevanA.solidBelow)
				{
					isDown = false;
					GRO.PlayerAnimatedTexture.state = "Jump";

				}
				RaycastHit hit;
				hit = new RaycastHit();
				// Sweeps the Rigidbody 1000 units down; if the first hit is named "collider1", the
				// target rotation resets to the plain 180-degree facing.
				if(GetComponent<Rigidbody>().SweepTest(Vector3.up * -1000, out hit))
				{
					if(hit.collider.name == "collider1" )
					{
						Rot = Quaternion.Euler(new Vector3(0,180,0));
					}
				}
				if(!GRO.RageModeBehaviour.TriggeringRage)
				{
					if(shake == true)
					{
						originPosition = transform.position;

						// Shake offsets only x by a random amount scaled by shake_intensity × 0.01
						// and clamped to ±0.2 units.
						float tempResult = ((UnityEngine.Random.insideUnitSphere.x) * (shake_intensity)*.01f);
						if(tempResult > .2)
						{
							tempResult = .2f;

						}
						if(tempResult < -.2)
						{
							tempResult = -.2f;
						}
						if (shake_intensity > 0) {

							transform.position = new Vector3 (originPosition.x + tempResult, originPosition.y, originPosition.z);
						}



					}
					if( CA != null && GetComponent<PlayerStatHolder>().Health > 0)
					{

						if(FrozenLeft <= 0)
						{
							shake = false;
							originPosition = transform.position;
							if(ShoulderChargeBurstLeft > 0)
							{
								GRO.PlayerAnimatedTexture.state = "Burst ShoulderCharge";
							}
							else if(UppercutBurstLeft > 0)
							{
								GRO.PlayerAnimatedTexture.state = "Burst Uppercut";
							}
							else
							{
								// Animation state is resolved from contact flags, but never
								// overrides an active slash or block.
								if(isDown && Idle)
								{
									if(!GRO.PlayerAnimatedTexture.state.Contains("Slash") && !GRO.PlayerAnimatedTexture.state.Contains("WingBlock") )
									{
										GRO.PlayerAnimatedTexture.state = "Idle";
									}
								}
								else if(isDown)
								{
									if(!GRO.PlayerAnimatedTexture.state.Contains("Slash") && !GRO.PlayerAnimatedTexture.state.Contains("WingBlock") )
									{
										GRO.PlayerAnimatedTexture.state = "Moving";
									}
									// Landing (ground contact without Idle) restores the double
									// jump.
									doubleJump = false;
								}

								else if(gliding)
								{
									GRO.PlayerAnimatedTexture.state = "Glide";
								}
							}
						}
						else
						{
							shake = true;
							// The state before freezing is saved only on the first frozen frame,
							// so later frames do not overwrite it with "Frozen".
							if(GRO.PlayerAnimatedTexture.state != "Frozen")
							{
								stateBefore = GRO.PlayerAnimatedTexture.state;
								GRO.PlayerAnimatedTexture.state = "Frozen";
							}
							FrozenLeft -=Time.deltaTime;
							if(FrozenLeft <= 0)
							{
								FrozenLeft = 0;
								GRO.PlayerAnimatedTexture.EmitDust();

					  			GRO.PlayerAnimatedTexture.BurstParticleEmitter.ReEmit(1);
								// Thawing starts a pending burst with 1.8 seconds, uppercut first;
								// otherwise the saved state is restored.
								if(UppercutBurstLeft > 0)
								{
									UppercutBurstLeft = 1.8f;
									GRO.PlayerAnimatedTexture.state = "Burst Uppercut";

								}
								else if(ShoulderChargeBurstLeft > 0)
								{
									ShoulderChargeBurstLeft = 1.8f;
									GRO.PlayerAnimatedTexture.state = "Burst ShoulderCharge";
								}
								else
								{
									GRO.PlayerAnimatedTexture.state = stateBefore;
								}

							}
						}

					}
				}
				if(GRO.PlayerAnimatedTexture.state == "Slash FireBreath")
				{
					// The AudioSource is muted except during fire breath or glide, so it only
					// sounds with those states.
					FireballEmitter.GetComponent<SpriteParticelEmitter>().Emit = GRO.PlayerAnimatedTexture.state == "Slash FireBreath";
					GetComponent<AudioSource>().mute = false;


				}
				else if(GRO.PlayerAnimatedTexture.state == "Glide")
				{
					// The glide emitter inherits the player's velocity plus the first emitter's
					// world velocity, and emits only while the GUI slash button is held, the
					// player is airborne and gliding, and glideFireBreath is known.
					FireballEmitterTwo.GetComponent<SpriteParticelEmitter>().worldVelocity
						= GetComponent<Rigidbody>().velocity+FireballEmitter.GetComponent<SpriteParticelEmitter>().worldVelocity;
					FireballEmitterTwo.GetComponent<SpriteParticelEmitter>().Emit =  Camera.main.GetComponent<GUIScript>().slashDown && gliding && (gh.playerInfo.playerSkills.glideFireBreath.knows || DEBUG_SKILL_MODE) && !isDown ;


					GetComponent<AudioSource>().mute = false;
				}
				else
				{
					FireballEmitter.GetComponent<SpriteParticelEmitter>().Emit = false;
					FireballEmitterTwo.GetComponent<SpriteParticelEmitter>().Emit = false;
					GetComponent<AudioSource>().mute = true;
				}

			}

		}
		catch(UnityException e)
		{
			Debug.Log(e.Message);
		}
	}

	/// <summary>
	/// Jump input. It is ignored during boost or rage triggering. Any press while frozen shortens
	/// the freeze by 0.1, adds to the glow, and makes an uppercut the pending burst, cancelling a
	/// shoulder charge. Otherwise it jumps from the ground, double-jumps once in the air, or, on a
	/// side building, cuts the drag timer.
	/// </summary>
	public void touch()
	{
		if(BoostTimeLeft <= 0)
		{
			if(!GRO.RageModeBehaviour.TriggeringRage)
			{
				try
				{
					if(FrozenLeft > 0 && (UppercutBurstLeft > 0 || ShoulderChargeBurstLeft > 0))
					{
						FrozenLeft -= .1f;
						glowPlayer += 10*Time.deltaTime;
						UppercutBurstLeft = 2;
						ShoulderChargeBurstLeft = 0;
						return;
					}
					if(FrozenLeft <= 0 && UppercutBurstLeft <= 0)
					{
						if(isDown && !onSideBuilding)
						{
							GRO.PlayerAnimatedTexture.state = "Jump";
							isDown = false;
							Camera.main.GetComponent<CameraScripts>().PlayAudio(JumpSound);
							// Both jumps set vertical speed to 12 and zero z, keeping x.
							GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,12,0);
						}
						else if(!isDown && doubleJump == false && !onSideBuilding)
						{
							doubleJump = true;
							GRO.PlayerAnimatedTexture.state = "DoubleJump";
							GRO.PlayerAnimatedTexture.animationAt = 0;
							Camera.main.GetComponent<CameraScripts>().PlayAudio(DoubleJumpSound);
							GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,12,0);
						}
						else if(BuildingDragTimer > 0)
						{
							BuildingDragTimer -= .2f;
						}
					
					}
					else if(FrozenLeft > 0)
					{
						FrozenLeft -= .1f;
						glowPlayer += 10*Time.deltaTime;
						UppercutBurstLeft = 2;
						ShoulderChargeBurstLeft = 0;
					}
				}
				catch(UnityException e)
				{
					Debug.Log(e.Message);
				}
			}
		}


	}
	/// <summary>
	/// Stores the current velocity as glideVelocity; BothRelease clears it.
	/// </summary>
	public void glide()
	{
		glideVelocity = GetComponent<Rigidbody>().velocity;
	}
	/// <summary>
	/// Attack input, the counterpart of touch: pressing while frozen queues a shoulder charge
	/// instead of an uppercut. It does nothing while an uppercut runs, while blocking, while a
	/// cinematic is enabled, or without a cinematic.
	/// </summary>
	public void Slash()
	{
		if(BoostTimeLeft <= 0)
		{
			if(!GRO.RageModeBehaviour.TriggeringRage)
			{
				try
				{
					if(FrozenLeft > 0 && (UppercutBurstLeft > 0 || ShoulderChargeBurstLeft > 0))
					{
						FrozenLeft -= .1f;
						glowPlayer += 10*Time.deltaTime;
						ShoulderChargeBurstLeft = 2;
						UppercutBurstLeft = 0;
						return;
					}
					if(UppercutBurstLeft <= 0)
					{
						if(FrozenLeft <= 0 && Blocking == false && ShoulderChargeBurstLeft <= 0)
						{
							if(CA != null)
							{
								if(CA.enabled == true)
								{

								}
					
								else
								{
									string curState = GRO.PlayerAnimatedTexture.state;
									// Ground chain is allowed on the ground, or from "Slash 1-2"
									// in the air when chainAttackx4 is known; a stomp in progress
									// cannot chain.
									if( (isDown ||( curState == "Slash 1-2" && (GRO.GH.playerInfo.playerSkills.chainAttackx4.knows))) && onSideBuilding == false && curState != "Slash Stomp" )
									{
										// Advances one chain step per press; a step whose skill is
										// missing keeps the current state, and a state not in the
										// switch is kept too.
										if(curState.Contains("Slash") && curState != slashMax)
										{
											GRO.PlayerAnimatedTexture.animationAt = 0;
											switch(curState)
											{
												case "Slash":
												curState = "Slash 1-1";
												AttackTimer = .8f;
												Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
												GRO.PlayerAnimatedTexture.Hit = false;
												break;
											case "Slash 1-1":
												curState = "Slash 1-2";
												AttackTimer = .8f;
												Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
												GRO.PlayerAnimatedTexture.Hit = false;
												break;
											case "Slash 1-2":
												if(gh.playerInfo.playerSkills.chainAttackx4.knows || DEBUG_SKILL_MODE == true)
												{
												curState = "Slash 1-3";
												// The third hit pulls the player down at speed 12,
												// and the fire-breath finisher launches up at 12 and
												// leaves the ground.
												GetComponent<Rigidbody>().velocity = new Vector3(0,-12,0);
												AttackTimer = .8f;
												Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
												GRO.PlayerAnimatedTexture.Hit = false;
												}
												break;
											case "Slash 1-3":
												if(gh.playerInfo.playerSkills.chainAttackx5.knows || DEBUG_SKILL_MODE == true)
												{
												curState = "Slash 1-4";
												AttackTimer = .8f;
												Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
												GRO.PlayerAnimatedTexture.Hit = false;
												}
												break;
											case "Slash 1-4":
												if(gh.playerInfo.playerSkills.chainAttackx5.knows || DEBUG_SKILL_MODE == true)
												{
													curState = "Slash FireBreath";
													// The finisher kills the object currently in the
													// view collider if it is active and clears the
													// reference, so it cannot be hit twice.
													if(viewCollider.currentObject != null)
													{


														if(viewCollider.currentObject.activeSelf == true)
														{
															viewCollider.currentObject.GetComponent<BaseAI>().FireDie();
															viewCollider.currentObject = null;
															Idle = false;
														}

													}
												GetComponent<Rigidbody>().velocity = new Vector3(0,12,0);
												AttackTimer = 1f;
												Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
												isDown  = false;
												GRO.PlayerAnimatedTexture.Hit = false;
												}
												break;
											}
											GRO.PlayerAnimatedTexture.attackTimer = 0;
										}
										else
										{
											// Any non-slash state, or reaching slashMax, starts or
											// restarts the chain at "Slash".
											curState = "Slash";
											AttackTimer = .8f;
											GRO.PlayerAnimatedTexture.animationAt = 0;
											Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
											GRO.PlayerAnimatedTexture.Hit = false;
										}
										GRO.PlayerAnimatedTexture.state = curState;
									}
									else if(onSideBuilding == true && WallAttack <= 0)
									{
										WallAttack = .8f;
										GRO.PlayerAnimatedTexture.animationAt = 0;
										AirSlash = 1;
										GRO.PlayerAnimatedTexture.state = "Wall Slash";
										Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
										GRO.PlayerAnimatedTexture.Hit = false;
									}
									else if((gh.playerInfo.playerSkills.superStomp.knows || DEBUG_SKILL_MODE == true) && !onSideBuilding)
									{
										GRO.PlayerAnimatedTexture.animationAt = 0;
										GRO.PlayerAnimatedTexture.state = "Slash Stomp";
									}
									else if((gh.playerInfo.playerSkills.swoopAttack.knows || DEBUG_SKILL_MODE == true) && !onSideBuilding && canSwoop)
									{
										GRO.PlayerAnimatedTexture.animationAt = 0;
										SwoopSlash = .5f;
										GRO.PlayerAnimatedTexture.state = "Slash Swoop";
									}
									else if( AirSlash<= 0 && !gh.playerInfo.playerSkills.swoopAttack.knows && !DEBUG_SKILL_MODE)
									{
										GRO.PlayerAnimatedTexture.animationAt = 0;
										AirSlash = .8f;
										GRO.PlayerAnimatedTexture.state = "Air Slash";
										Camera.main.GetComponent<CameraScripts>().PlayAudio(SlashSound);
									}
								}
							}
						}
						else if (FrozenLeft > 0)
						{
							FrozenLeft -= .1f;
							glowPlayer += 10*Time.deltaTime;
							ShoulderChargeBurstLeft = 2;
							UppercutBurstLeft = 0;
						}
					}
				}
				catch(UnityException e)
				{
					Debug.Log(e.Message);
				}

			}
		}
	}
	/// <summary>
	/// Raises the wing block on the ground when the skill is known. The first press plays a sound,
	/// plus a slide sound if moving left faster than 0.2 units per second; holding is kept by
	/// FixedUpdate until the state leaves "WingBlock".
	/// </summary>
	public void Block()
	{
		try
		{
			if(isDown && FrozenLeft <= 0)
			{
				if(gh.playerInfo.playerSkills.wingBlock.knows || DEBUG_SKILL_MODE == true)
				{
					if(!Blocking)
					{
						Camera.main.GetComponent<CameraScripts>().PlayAudio(DoubleJumpSound);
					}
					if(vCalc.curVelocity.x <= -.2f && !Blocking)
					{
						Camera.main.GetComponent<CameraScripts>().PlayAudio(slideSound);
					}
					Blocking = true;
				}
			}
		}
		catch(UnityException e)
		{
			Debug.Log(e.Message);
		}
	}
	/// <summary>
	/// Starts a one-second dodge unless boosting, triggering rage, or mid-burst. buildingDodge
	/// records whether it began on a side building, which picks "GroundDodge" (cancelling a wall
	/// attack) over "AirDodge" and changes how FixedUpdate runs it.
	/// </summary>
	public void Dodge()
	{
		if(BoostTimeLeft <= 0)
		{
			if(!GRO.RageModeBehaviour.TriggeringRage)
			{
				if(ShoulderChargeBurstLeft <= 0 && UppercutBurstLeft <= 0)
				{
					buildingDodge = onSideBuilding; 
					DodgeTimer = 1.0f;
					if(!buildingDodge)
					{
						GetComponent<AnimatedTexture>().state = "AirDodge";
					}
					else
					{
						GetComponent<AnimatedTexture>().state = "GroundDodge";
						WallAttack = 0;
					}
					GetComponent<AnimatedTexture>().animationAt = 0;
				}

			}
		}
	}
	/// <summary>
	/// Button release: drops a known wing block back to "Moving", ends a ground dodge, and stops
	/// gliding.
	/// </summary>
	public void BothRelease()
	{
		if(GRO.PlayerAnimatedTexture.state == "WingBlock")
		{
			if(gh.playerInfo.playerSkills.wingBlock.knows || DEBUG_SKILL_MODE == true)
			{
			GRO.PlayerAnimatedTexture.state = "Moving";
				Blocking = false;
			}
		}
        if(GRO.PlayerAnimatedTexture.state == "GroundDodge")
        {
            DodgeTimer = 0;
        }
		gliding = false;
		glideVelocity = new Vector3(0,0,0);
	}
	/// <summary>
	/// Hits are ignored while dodging, blocking or triggering rage. A hit resets the kill and
	/// streak counters, makes a negative amount positive, and halves it under stone skin with
	/// integer division (5 becomes 2), then knocks the player back along local +X and down, or into
	/// a small death hop if health reaches zero.
	/// </summary>
	public void takeDamage(int amount)
	{
		if(DodgeTimer <= 0 && Blocking == false && !GRO.RageModeBehaviour.TriggeringRage)
		{
			GRO.BloodRushCounter.Reset();
			GRO.KillCounter.Finished = true;
			GRO.cs.PlayAudio(DamageSound);
			GRO.CamShake.Shake();
			GRO.RageModeBehaviour.killsInARow = 0;
			GetComponent<DamageFlash>().ReEnable();
			if(amount < 0)
			{
				amount *= -1;
			}
			if(GRO.GH.playerInfo.playerSkills.stoneSkin.Activated)
			{
				amount /= 2;
			}
			GRO.psh.Health  -= amount;

			if(GRO.psh.Health > 0)
			{
				GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(10,-3,0));
			}
			else
			{
				GetComponent<Rigidbody>().velocity = new Vector3(-.5f,3,0);
			}
		}
	}
	public bool hasHitDeadGround = false;
	public Texture DeathOneTex;
	public Texture DeathTwoTex;
	/// <summary>
	/// Contact is recognised only by the collider object's name. Alive, ground and enemy contact
	/// ends air moves and restores swoop; "collider2" snaps to a 45-degree climb; "collider4" snaps
	/// to a 90-degree side-building climb. Once dead, the first hit bounces slightly and sets
	/// DeathOneTex, and later hits set DeathTwoTex.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(GetComponent<PlayerStatHolder>().Health > 0)
		{
			hasHitDeadGround = false;
		if(col.transform.name == "collider1" || col.transform.name == "BuildingPart" || col.transform.name.Contains("Pikeman") || col.transform.name.Contains("Mage")  || col.transform.name.Contains("Archer"))
		{
			SwoopSlash = 0;
			AirSlash = 0;
			DodgeTimer = 0;
			gliding = false;
			isDown = true;
            canSwoop = true;

            if(GRO.PlayerAnimatedTexture.state == "Slash Swoop" || GRO.PlayerAnimatedTexture.state == "Slash Stomp" || GRO.PlayerAnimatedTexture.state == "Slash Swoop" || GRO.PlayerAnimatedTexture.state == "Air Slash" || GRO.PlayerAnimatedTexture.state == "Climbing")
            {
                  GRO.PlayerAnimatedTexture.state = "Moving";
                      
            }

		}
		if(col.transform.name == "collider2")
		{
			Rot = Quaternion.Euler(new Vector3(0,180,0-(45)));
			transform.rotation = Rot;
			gliding = false;
			SwoopSlash = 0;
			AirSlash = 0;
			DodgeTimer = 0;
			transform.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
			GRO.PlayerAnimatedTexture.state = "Climbing";

		}
		if(col.transform.name == "collider4")
		{
			Rot = Quaternion.Euler(new Vector3(0,180,0-(90)));
			transform.rotation = Rot;
			gliding = false;
			SwoopSlash = 0;
			canSwoop = true;
			GRO.PlayerAnimatedTexture.state = "Climbing";
			// Hitting the wall faster than 8 downward starts a one-second drag, clamps fall speed
			// to 8, and plays impact, shake and slide feedback.
			if(transform.GetComponent<Rigidbody>().velocity.y < -8)
			{

				BuildingDragTimer = 1f;
				transform.GetComponent<Rigidbody>().velocity = new Vector3(0,-8,0);
				CameraScripts tempcs = Camera.main.GetComponent<CameraScripts>();
				tempcs.pitNearby = false;
				tempcs.PlayAudio(impactSound);
				GRO.CamShake.Shake();
				Camera.main.GetComponent<CameraScripts>().PlayAudio(slideSound);
			}
			onSideBuilding = true;
		}
		}
		else if(!hasHitDeadGround)
		{

			hasHitDeadGround = true;
			GetComponent<Rigidbody>().velocity = new Vector3(-.05f,1,0);
			GetComponent<Renderer>().material.mainTexture = DeathOneTex;
		}
		else
		{
			GetComponent<Renderer>().material.mainTexture = DeathTwoTex;
		}
	}
	void OnCollisionStay(Collision col)
	{
		// Uses Health >= 0, unlike OnCollisionEnter, so these also run at exactly zero health.
		if(GetComponent<PlayerStatHolder>().Health >= 0)
		{
			if(col.transform.name == "collider1")
			{
				// Staying on ground ends climbing, swoop or stomp into "Moving", covering cases
				// where entry happened in another state.
				if(GRO.PlayerAnimatedTexture.state == "Climbing" || GRO.PlayerAnimatedTexture.state == "Slash Swoop" || GRO.PlayerAnimatedTexture.state == "Slash Stomp")
				{
					GRO.PlayerAnimatedTexture.state = "Moving";
					AirSlash = 0;
					isDown = true;
				}
			}
            if(col.transform.name.Contains("Pikeman") || col.transform.name.Contains("Archer") || col.transform.name.Contains("Knight") )
            {
                if(AirSlash > 0)
                AirSlash = 0;
            }
			if(col.transform.name == "collider2")
			{
				if(GRO.PlayerAnimatedTexture.state == "Slash Stomp" || GRO.PlayerAnimatedTexture.state == "Slash Swoop")
				{
					AirSlash = 0;
					GRO.PlayerAnimatedTexture.state = "Climbing";

				}
			}
		}
	}
	/// <summary>
	/// Leaving ground or enemy contact makes the player airborne unless an uppercut or "Slash 1-2"
	/// is running, keeps fire breath's state, and cancels wall attack, shoulder charge and the
	/// lunge timer.
	/// </summary>
	void OnCollisionExit(Collision col)
	{
		if(GetComponent<PlayerStatHolder>().Health >= 0)
		{
		if(col.transform.name == "collider3"||col.transform.name == "collider1" || col.transform.name == "BuildingPart" || col.transform.name.Contains("Pikeman") || col.transform.name.Contains("Mage")  || col.transform.name.Contains("Archer"))
		{
            if(UppercutBurstLeft <= 0 && GRO.PlayerAnimatedTexture.state != "Slash 1-2" )
            {
			isDown =false;
				if(GRO.PlayerAnimatedTexture.state != "Slash FireBreath"  )
					{
			GRO.PlayerAnimatedTexture.state = "Jump";
					}
            }
            if(WallAttack > 0)
            {
                WallAttack = 0;
            }
            if(ShoulderChargeBurstLeft > 0)
            {
                ShoulderChargeBurstLeft = 0;
            }
            if(AttackTimer > 0)
                AttackTimer = 0;
		}
		if(col.transform.name == "collider2")
		{
			// Leaving a 45-degree climb gives a small push of 2 along local down.
			transform.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(0,-2,0));
			isDown = false;
			if(GRO.PlayerAnimatedTexture.state != "Slash FireBreath")
			{
				GRO.PlayerAnimatedTexture.state = "Jump";
			}

		}
		if(col.transform.name == "collider4")
		{
			// Leaving a side building restores the 45-degree target rotation and ends
			// side-building movement.
			Rot = Quaternion.Euler(new Vector3(0,180,0-(45)));
			isDown = false;
            onSideBuilding = false;
		}
		}
	}
	void Shake()
	{
		originPosition = transform.position;
		// Intensity falls as the freeze lengthens: with FrozenLeft 9 it is about 0.889 - 0.2 =
		// 0.689.
		shake_intensity = ((8888f/9999)) - (FrozenLeft/45);
	}
	/// <summary>
	/// Writes the overlay alpha on the renderer's material each frame. Outside a freeze, stone skin
	/// pulses it between 1 and a floor of -1 + health/max: at 80 of 100 health it swings between
	/// -0.2 and 1 at GlowRate per second. During a freeze it shows glowPlayer instead.
	/// </summary>
	private void AnimateGlow()
	{
		if(FrozenLeft <= 0)
		{
			if(USESGLOW)
			{

				glowlow = -1 + (float)GRO.psh.Health/GRO.psh.MaxHealth;
				if(FadeIn)
				{
					glowAt += Time.deltaTime*GlowRate;
					if(glowAt >= 1)
					{
						glowAt = 1;
						FadeIn =false;
					}
				}
				else
				{
					glowAt -= Time.deltaTime*GlowRate;
					if(glowAt <= glowlow)
					{
						glowAt = glowlow;
						FadeIn =true;
					}
				}
				GetComponent<Renderer>().material.SetFloat("_OverlayAlpha",glowAt);
			}
			else
			{

			GetComponent<Renderer>().material.SetFloat("_OverlayAlpha",0);
			}
		}
		else
		{
			// glowPlayer fades at 0.5 per second; button presses add to it, and if it runs below
			// zero during the freeze, both pending bursts are cancelled.
			if(glowPlayer >= 0)
			{
				glowPlayer -= Time.deltaTime/2;
			}
			else
			{
				glowPlayer = 0;
				UppercutBurstLeft = 0;
				ShoulderChargeBurstLeft = 0;
			}

			GetComponent<Renderer>().material.SetFloat("_OverlayAlpha",glowPlayer);
		}
	}
}
