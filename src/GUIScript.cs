/*
 * Turns the jumpDown and slashDown flags into PlayerControls calls each frame and eases the health
 * bar ratio toward current health. References come from GRO in Start and are fetched again while g
 * is null. Holding both buttons dodges or blocks, holding one jumps, glides or slashes, and
 * holding none resets the timers.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour {

	public GlobalHolder g;
	public bool isPC;
	public bool leftTriggerPressed;
	public bool rightTriggerPressed;
	public bool jumpDown;
	public bool slashDown;

	private float jumpHeldTime;
	private float slashHeldTime;

	public float JumpFloatTimeDown;
	public float SlashFloatTimeDown;

	public float bothTimeDown;

	public GUIStyle PauseButtonStyle;
	public GUIStyle UnpauseButtonStyle;
	public int CurrentScore;

	public GUIStyle l = new GUIStyle();
	public GUIStyle e = new GUIStyle();
	public bool animating = true;

	Vector3 beforeVel;
	public float RateOfAnimation;

	public GlobalReferenceobject GRO;

	void Start () {
		g = GRO.GH;
		pc = GRO.pc;
		psh = GRO.psh;
		TimeStarted = Time.timeSinceLevelLoad;
	}

	public GUIStyle SoulDisplay;
	
	public GameObject linkedObject;
	
	public float TimeStarted;
	
	private PlayerControls pc;
	private PlayerStatHolder psh;
	
	//Positioning Related Variables
	private float barWidth, barHeight;
	public float actualBarRatio;
	public Vector2 BarRatio;
	private Vector2 HealthPos;
	private Vector2 HealthBarPos;
	private Vector2 JumpPos, SlashPos;
	public Vector2 SoulBarPos;
	public Vector2 SoulCounterPos;
	public Vector2 ScorePos;
	
	public Vector2 HealthBarFinalPos;
	private Vector2 HealthFinalPos;
	private Vector2 JumpFinalPos, SlashFinalPos;
	

	
	
	void Update () {
		if (g == null)
		{
			g = GRO.GH;
			pc = GRO.pc;
			psh = GRO.psh;
		}

		isPC = g.isPc;
		if (jumpDown && slashDown)
		{
			// On the first frame with both buttons held, it dodges if allowed. Otherwise it sets
			// BlockAt to 0.5 and marks the hold. Either way the hold time becomes nonzero, so
			// later frames call Block.
			if (bothTimeDown == 0 && !pc.isDown && pc.DodgeTimer <= -1)
			{
				pc.Dodge();
			}
			else
			{
				if (bothTimeDown == 0)
				{
					pc.BlockAt = 0.5f;
					bothTimeDown = 1;
				}
				pc.Block ();
			}

			bothTimeDown += Time.deltaTime;
		}
		else if (bothTimeDown != 0)
		{
			bothTimeDown = 0;
			pc.BothRelease ();
		}
		else if (jumpDown)
		{
			bothTimeDown = 0;
			if(JumpFloatTimeDown == 0)
			{
				pc.touch();
				JumpFloatTimeDown += Time.deltaTime;
			}
			else
			{
				JumpFloatTimeDown += Time.deltaTime;
				// Gliding starts after more than 0.8 seconds of holding jump, and only with the
				// glide skill or debug mode.
				if (JumpFloatTimeDown > 0.8f)
				{
					if(g.playerInfo.playerSkills.glide.knows || pc.DEBUG_SKILL_MODE)
					{
						if (!pc.onSideBuilding && !pc.isDown && !pc.brilevanA.solidBelow)
						{
							pc.gliding = true;
						}
						else
						{
							pc.gliding = false;
						}
					}
				}
			}
		}
		else if (slashDown)
		{
			bothTimeDown = 0;
			if(SlashFloatTimeDown == 0)
			{
           		pc.Slash();
			}
            SlashFloatTimeDown += Time.deltaTime;
		}
		else
		{
			SlashFloatTimeDown = 0;
			JumpFloatTimeDown = 0;
			bothTimeDown = 0;
            pc.BothRelease();
        }
		// The float cast keeps the ratio fractional: 45 of 60 gives 0.75, and with RateOfAnimation
		// at 0.1 a bar at 1.0 moves to 0.975.
		actualBarRatio = (float)psh.Health / psh.MaxHealth;
		BarRatio = Vector2.Lerp (BarRatio, new Vector2 (actualBarRatio, BarRatio.y), RateOfAnimation);

	}
}
