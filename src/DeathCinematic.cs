/*
 * Runs the player's death sequence. Start takes references from gro, detaches the camera drop-off
 * and shows DeathTex. Each Update advances a grayscale fade. While rage is not triggering, it
 * moves from DeathStart into deathType, picks that stage's frame list and steps through it until
 * DeathEnd. Touching collider1 during DeathOne switches to DeathTwo.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeathCinematic : MonoBehaviour
{
	
	public Texture currentTexture;
	
	public AudioClip DeathSound;
	public int animationAt;
	
	public float timerAt;
	public float beginTimer;
	public string state;
	private List<Texture> currentTextures;
	public string deathType;
	
	public List<Texture> StageOne;
	public List<Texture> StageTwo;
	public List<Texture> StageThree;
	public List<Texture> StageFour;
	public List<Texture> StageFive;

	private PlayerControls pc;
	private cameraDropoff cmdropoff;
	private MeshRenderer mr;
	private GrayscaleEffect grayEffect;
	private RageModeBehaviour rmb;
	private CameraScripts cs;
	public GlobalReferenceobject gro;
	
	public Texture DeathTex;
	
	public float maxTimer = 50;
	public float endTimer = 5;
	
	void Start ()
	{
		beginTimer=0;
		// gro must be assigned before Start, because every cached reference comes from it.
		pc=gro.pc;
						
		cmdropoff=gro.CameraDropoff;
						
		grayEffect=gro.GrayscaleEffect;
		rmb=gro.RageModeBehaviour;
		cs=gro.cs;
		

		
		mr=GetComponent<MeshRenderer>();
		cmdropoff.BreakOff();
		

		GetComponent<Renderer>().material.mainTexture=DeathTex;
		
	}
	
	private void	PlayAnimation ()
	{

		// timerAt counts calls, not seconds. With maxTimer 50, the frame index moves every 51st
		// Update, so the frame rate sets the pace.
		timerAt++;

		if (timerAt > maxTimer)
		{
			timerAt=0;
			
			if (animationAt<(currentTextures.Count-1))
				animationAt++;
			else
			{
				switch (state)
				{
					case "DeathOne":
						state="DeathEnd";
						break;
				case "DeathTwo":
						state="DeathEnd";
						break;
				case "DeathThree":
						state="DeathEnd";
						break;
				case "DeathFour":
						state="DeathEnd";
						break;
					
				}
			}
				
		}
	}
	
	void Update ()
	{
		// Using fixedDeltaTime makes each Update add the same amount. With 0.02 and endTimer 5,
		// the fade takes 125 Updates and leaves range at 0.5.
		beginTimer+=Time.fixedDeltaTime*2f;
		if (beginTimer>endTimer)
		{
			beginTimer=endTimer;
			// The script stops once the fade is done and the death animation has ended.
			if (state == "DeathEnd")
				this.enabled=false;
		}
		Camera.main.GetComponent<GrayscaleEffect>().range=beginTimer/endTimer/2f;
		// While rage is triggering, the stages and frames pause, but the fade goes on.
		if (!rmb.TriggeringRage)
		{
			switch (state)
			{
				case "DeathStart":
					cs.PlayAudio(DeathSound);
					GetComponent<Rigidbody>().AddForce(Vector3.up*1600);
					GetComponent<Rigidbody>().AddForce(Vector3.right*-1600);
					// DeathStart runs once: one sound and one up-left impulse, then state jumps to
					// deathType. Only DeathOne to DeathFour match a case.
					state = deathType;
					break;

				case "DeathOne":
					currentTextures=StageOne;
					break;
				case "DeathTwo":
					// The frame index restarts only on entering DeathTwo to DeathFour.
					if (currentTextures!=StageTwo)
						animationAt=0;
					currentTextures=StageTwo;
					break;
				case "DeathThree":
					if (currentTextures!=StageThree)
						animationAt=0;
					currentTextures=StageThree;
					break;
				case "DeathFour":
					if (currentTextures!=this.StageFour)
						animationAt=0;
					currentTextures=this.StageFour;
					break;				
				case "DeathEnd":
					break;
			}
			PlayAnimation();
		}
	}
	
	void OnCollisionEnter (Collision col)
	{
		if (col.transform.name=="collider1" && state == "DeathOne")
		{
			state = "DeathTwo";
			// The bounce sends the body back up and to the left as DeathTwo begins.
			GetComponent<Rigidbody>().velocity=new Vector3(-5,5,0);
		}
	}

}
