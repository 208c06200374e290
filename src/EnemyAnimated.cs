/*
 * Animates an enemy by swapping textures on its MeshRenderer, and fires its attacks on chosen
 * animation frames. Each Update maps the `state` string to a texture list. It advances
 * `animationAt` whenever `timerAt` passes `maxTimer` and writes that frame to the material; on the
 * last frame, `actionTimer` holds the loop before it restarts. On Slash frames, melee types hurt
 * the player through PlayerControls when BaseAI reports contact. Type 1 launches an arrow through
 * ShootArrow, and type 3 spawns ArrowObject and picks its next state at random at each restart.
 * References come from the GlobalReferenceobject in Start, and Update does nothing while rage mode
 * is triggering.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EnemyAnimated : MonoBehaviour
{
    /// <summary>
    /// Shared scene lookup; Start reads the camera scripts, player, controls, stats, holder and
    /// rage mode from it, so it must be assigned before Start runs.
    /// </summary>
    public GlobalReferenceobject GRO;
    GameObject Player;
    /// <summary>
    /// Overwritten in Start with this object's BaseAI; supplies the contact flag, the trajectory
    /// angle and, for type 3, the attack flags and state.
    /// </summary>
    public BaseAI bai;
    /// <summary>
    /// Overwritten in Start with the player's DamageFlash; while it is enabled, melee hits from
    /// types 0 and 2 are not applied.
    /// </summary>
    public DamageFlash df;

	PlayerStatHolder psh;
	PlayerControls pc;
	GlobalHolder gh;
	/// <summary>
	/// Overwritten in Start; its material's mainTexture receives the chosen frame every Update.
	/// </summary>
	public MeshRenderer Mr;
	RageModeBehaviour rmb;
    CameraScripts cs;
    /// <summary>
    /// Copied once from BaseAI.DamageDealing in Start, so later changes there do not alter the
    /// damage dealt.
    /// </summary>
    int DamageAttack;
    public AudioClip AttackSound;
    public AudioClip DefendSound;
	
	/// <summary>
	/// Picks the texture list: "Idle", "Moving", "Slash", "Jump", "Damage" or "Victory"; any other
	/// value, null included, keeps the previous list.
	/// </summary>
	public string state;
	/// <summary>
	/// Frame index into the current list, clamped to 0..Count-1 before every draw.
	/// </summary>
	public int animationAt;
	/// <summary>
	/// Seconds since the last frame step; with maxTimer 0.1 the animation steps about ten times a
	/// second.
	/// </summary>
	public float timerAt;
	public float maxTimer;
	public Texture currentTexture;
    public AudioClip FootstepSound;
    public bool isBlood;
    public bool isKnight;

	/// <summary>
	/// Always refers to one of the public lists, not a copy of it, so changes to that list show up
	/// directly.
	/// </summary>
	private List<Texture> currentTextures;
	public List<Texture> idleTextures;
	public List<Texture> movingTextures;
	public List<Texture> slashTextures;
	public List<Texture> jumpTextures;
    public List<Texture> damageTexture;
    public List<Texture> victoryTexture;


    public Transform ProjectileAimer;
    /// <summary>
    /// Prefab cloned for type 1 and type 3 attacks.
    /// </summary>
    public GameObject ArrowObject;

	// Use this for initialization
	void Start ()
	{
        cs = GRO.cs;
        Player = GRO.PlayerObject;
		pc = GRO.pc;
		bai = GetComponent<BaseAI>();
		psh = GRO.psh;
        df = Player.GetComponent<DamageFlash>();
		gh = GRO.GH;
		Mr = GetComponent<MeshRenderer>();
		rmb = GRO.RageModeBehaviour;
        DamageAttack = GetComponent<BaseAI>().DamageDealing;
        if (EnemyType == 0)
        {
            maxActionTimer = 0;
        }

        // Because this if/else chain always assigns, the pause on a list's last frame ends up 0.2
        // s for type 1 and 0.1 s for every other type.
        if (EnemyType == 1)
        {
            maxActionTimer = 0.2f;
        }
        else if(EnemyType==3)
        {
            maxActionTimer = 0.1f;
            bai.HealthLeft = 1;
        }
        else
        {
            maxActionTimer = 0.1f;
        }

		// Gives Update a list to draw even if `state` matches none of its cases.
		currentTextures = idleTextures;
	}

    public int chanceToAttack;

    public int EnemyType; //0 mog 1 gold 2 guard 3 queen

	/// <summary>
	/// Measures the hold on a list's last frame; 0 means no hold is running, so the next step
	/// restarts the list (and, for type 3, chooses the next state).
	/// </summary>
	public float actionTimer;
    /// <summary>
    /// The default of 2 is always replaced in Start.
    /// </summary>
    public float maxActionTimer = 2;

    void Update()
	{
        // Any exception, such as indexing an empty texture list, is logged and the rest of the
        // frame is skipped.
        try
        
        {
            // While rage mode is triggering, nothing advances: no frame steps, no attacks, no
            // deactivation.
            if (!rmb.TriggeringRage)
            {
                // Enemies left more than 36 units behind the player are switched off; the rest of
                // this Update still runs for that frame.
                if (transform.position.x < Player.transform.position.x-36)
                {
                    gameObject.SetActive(false);
                }
                {

                    //save the current texture to render on the gpu
                    switch (state)
                    {
                        case "Idle":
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
                        case "Damage":
                            currentTextures = damageTexture;
                            break;
                        case "Victory":
                            currentTextures = victoryTexture;
                            break;

                    }
                    //update timer
                    timerAt += 1 * Time.deltaTime;
                    // The timer resets to 0 on each step, so frames step at most once per Update
                    // and a maxTimer shorter than the frame time plays no faster than the frame
                    // rate.
                    if (timerAt > maxTimer)
                    {
                        //time has surpassed, reset timer and update the animation location
                        timerAt = 0;
                        // Below the last index the frame steps forward and attack frames are
                        // checked; on the last index control goes to the hold logic instead.
                        if (animationAt < currentTextures.Count - 1)
                        {
                            animationAt++;
                            // Attacks fire on the step that lands on a given index: 2 for type 2,
                            // 8 for types 0 and 1, 9 for type 3. Each pass through Slash triggers
                            // at most once, and a Slash list too short to reach that index never
                            // attacks.
                            if (EnemyType == 2)
                            {
                                if (state == "Slash")
                                {
                                    if (animationAt == 2)
                                    {
                                        cs.PlayAudio(AttackSound);
                                        // Damage needs both BaseAI's contact flag and the player's
                                        // DamageFlash to be off, so hits during the flash are
                                        // dropped rather than queued.
                                        if (bai.collidingWithEnemy)
                                        {
                                            if (!df.enabled)
                                            {
                                                pc.takeDamage(DamageAttack);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (EnemyType == 0)
                            {
                                if (state == "Slash")
                                {
                                    if (animationAt == 8)
                                    {
                                        cs.PlayAudio(AttackSound);
                                        if (bai.collidingWithEnemy)
                                        {
                                            if (!df.enabled)
                                            {
                                                pc.takeDamage(DamageAttack);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (EnemyType == 1)
                            {
                                if (state == "Slash")
                                {
                                    if (animationAt == 8)
                                    {
                                        cs.PlayAudio(AttackSound);
                                            
                                        // Type 1 only fires while it stands to the right of the
                                        // player, shooting leftwards.
                                        if (transform.position.x > Player.transform.position.x)
                                        {
                                            GameObject g = Instantiate(ArrowObject);
                                            g.transform.position = transform.position;
                                            // The arrow starts 0.25 units below the enemy's
                                            // position.
                                            g.transform.position = new Vector3(g.transform.position.x,g.transform.position.y-.25f,g.transform.position.z);
                                            float v = Vector3.Distance(Player.transform.position,transform.position);
                                            if(v<35)
                                            {
                                                float queueSpeed = 2000;
                                                // BaseAI turns the two positions and a speed of 2000
                                                // into an angle, which ShootArrow uses as a rotation
                                                // offset because flip is true.
                                                float angle = bai.CaluclateAngleOfTrajection(g.transform.position, Player.transform.position, queueSpeed);
                                                ShootArrow(angle, g, true);
                                            }
                                            else
                                            {
                                                float queueSpeed = 2000;
                                                float angle = bai.CaluclateAngleOfTrajection(g.transform.position, Player.transform.position, queueSpeed);
                                                ShootArrow(angle, g, true);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (EnemyType == 3)
                            {
                                if (state == "Slash")
                                {
                                    if (animationAt == 9)
                                    {
                                        // Type 3 flags the attack on BaseAI and spawns ArrowObject
                                        // at its own position; no force is applied here.
                                        bai.hasAttacked = true;
                                        GameObject g = Instantiate(ArrowObject);
                                        g.transform.position = transform.position;
                                        g.SetActive(true);
                                    }
                                }
                            }
                            else
                            {
                                if (EnemyType == 2)
                                {
                                    if (state == "Slash")
                                    {
                                        if (animationAt == 8)
                                        {
                                            cs.PlayAudio(AttackSound);
                                                if (bai.collidingWithEnemy)
                                                {
                                                        psh.AddHealth(DamageAttack * -1);
                                                }
                                        }
                                    }
                                }
                            }

                        }

                        //reset back to the start of the animation and inrement the timer
                        else
                        {
                            // actionTimer grows by one frame's deltaTime per step, not per second
                            // of waiting. With maxActionTimer 0.1 and deltaTime about 0.0167, it
                            // takes about six steps to pass 0.1, one more to reset to 0 and one
                            // more to restart at frame 0, so the last frame holds for roughly
                            // eight steps. The very first pass, with actionTimer still 0, restarts
                            // at once.
                            if (EnemyType != 3)
                            {
                                if (actionTimer == 0)
                                {
                                    animationAt = 0;
                                    actionTimer += Time.deltaTime;

                                }
                                else if (actionTimer > maxActionTimer)
                                {
                                    actionTimer = 0;
                                }
                                else
                                {
                                    actionTimer += Time.deltaTime;
                                }

                            }

                            else
                            {
                                if(actionTimer == 0)
                                {
								    // At each restart, type 3 with shouldAttack pending has a
								    // 5-in-10 chance (Random.Range over 0..9, below 5) to start
								    // Slash and give BaseAI the "Attacking" state; otherwise it
								    // restarts in Moving.
								    if(bai.shouldAttack)
                                    {
                                        int i = UnityEngine.Random.Range(0, 10);
                                        if(i<5)
                                        {
                                            bai.StateIn = "Attacking";
                                            bai.shouldAttack = false;
                                            state = "Slash";
                                            animationAt = 0;
                                        }
                                        else
                                        {
                                            state = "Moving";
                                            animationAt = 0;
                                        }

                                    }
                                    else
                                    {
                                        // With no attack pending, a finished Slash sets BaseAI
                                        // back to "Moving" and replays from frame 0; a Moving list
                                        // loops, and any other state stays on its last frame.
                                        if(state == "Slash")
                                        {
                                            bai.StateIn = "Moving";
                                            animationAt = 0;
                                        }
                                        else
                                        {
                                            if(state == "Moving")
                                            {
                                            animationAt = 0;
                                            }
                                        }
                                    }

                                    actionTimer += Time.deltaTime;

                                }
                                else if (actionTimer > maxActionTimer)
                                {
                                    actionTimer = 0;
                                }
                                else
                                {
                                    actionTimer += Time.deltaTime;
                                }

                            }
                        }


                    }
                    // Clamps the index after a switch to a shorter list: at index 9 of Slash, a
                    // switch to a 4-frame Idle list draws index 3. An empty list ends at index 0,
                    // which throws and is caught below.
                    if (animationAt > currentTextures.Count - 1)
                    {
                        animationAt = currentTextures.Count - 1;
                    }
                    if (animationAt < 0)
                    {
                        animationAt = 0;
                    }
                    currentTexture = currentTextures[animationAt];
                    //render texture on gpu
                    Mr.material.mainTexture = currentTexture;
                }
            }
        }
        catch(Exception e)
        {
            Debug.Log(e);
        }


    }


    /// <summary>
    /// With flip true, s is an angle in degrees added to the arrow's z rotation, minus the enemy's
    /// own z. With flip false, s is the force magnitude along a fixed 80-degree turn. Every call in
    /// this class passes true.
    /// </summary>
    void ShootArrow(float s, GameObject arrow, bool flip)
    {
        arrow.SetActive(true);
        if (flip)
        {
            Quaternion ranWeapon = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, s - transform.eulerAngles.z));
            arrow.transform.rotation = ranWeapon;
            Vector3 fwd = arrow.transform.right;
            fwd *= -7000f;
            // Negating x and y undoes the -7000 scale in those axes, so in the XY plane the push
            // is 7000 along the arrow's right axis, while z keeps the negative factor.
            arrow.GetComponent<Rigidbody>().AddForce(new Vector3(fwd.x*-1, fwd.y*-1, fwd.z));
        }
        else
        {
            Quaternion ranWeapon = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + 80));
            arrow.transform.rotation = ranWeapon;
            Vector3 fwd = arrow.transform.right;
            fwd *= s;
            arrow.GetComponent<Rigidbody>().AddForce(new Vector3(fwd.x, fwd.y, fwd.z));

        }
        
    }
}
