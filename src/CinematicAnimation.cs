using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Intro cutscene: plays StageOne to StageFour in order, then hands control to PlayerControls and
/// AnimatedTexture.
/// </summary>
public class CinematicAnimation : MonoBehaviour
{
	public SpriteParticelEmitter BurstEmitter;
	
	public Texture currentTexture;
	
	public AudioClip growl;
	public AudioClip musicBegin;
	public AudioClip stoneBusting;
	public AudioClip LoudRoar;
	
	public int animationAt;
	
	public float timerAt;
	
	public string state;
	private List<Texture> currentTextures;
	
	public List<Texture> StageOne;
	public List<Texture> StageTwo;
	public List<Texture> StageThree;
	public List<Texture> StageFour;
	public List<Texture> StageFive;
	
	public float maxTimer = 50;
	
	string stateBefore;

	public Transform footEmitterOne;
	public Transform footEmitterTwo;
	
	public Transform ParticleEmitterStatue;
	
	
	
	public AudioClip CreatureRoarSound;

	private void EmitFeet()
	{
		footEmitterOne.GetComponent<ParticleSystem>().Emit(100);
		footEmitterTwo.GetComponent<ParticleSystem>().Emit(100);	
	}
	
	void Start ()
	{
		stateBefore=state;	
	}
	
	//the purpose is to change the texture system according to the state and anim conditions
	private void	PlayAnimation ()
	{
		
		//handle the timers per frame change
		timerAt++;

		//wait till the timer has caught up
		if (timerAt > maxTimer)
		{
			timerAt=0;
			
			//increase the idle animation which simply plays 1,2,3,4......1,2,3,4
			if (animationAt<(currentTextures.Count-1))
				animationAt++;
			else
			{
				//if the idle animation is at the max, restart the idle animation cycle, and overwrite
				//the currnet animation being played back to normal
				switch (state)
				{
					
					case "StageOne":
						state="StageTwo";
						animationAt=0;
					break;
					case "StageTwo":
						state="StageThree";
						animationAt=0;
						// Stone burst effects, dust and roars fire on entering StageThree.
						BurstEmitter.ReEmit(1);
						EmitFeet();
						Camera.main.GetComponent<CameraScripts>().PlayAudio(this.stoneBusting);
						Camera.main.GetComponent<CameraScripts>().PlayAudio(CreatureRoarSound);
						break;
	
					case "StageThree":
						state="StageFour";
						animationAt=0;
						break;
					case "StageFour":
						// Launches the player up and right as control starts.
						GetComponent<Rigidbody>().velocity=new Vector3(25,25,0);
						Camera.main.GetComponent<CameraScripts>().PlayAudio(musicBegin,true);
						state = "End";
						animationAt=0;
						break;
					
				}
			}
				
		}
		
		//here is the change to idle texture render
			currentTexture=currentTextures[animationAt];
			((Renderer)GetComponent<MeshRenderer>()).material.mainTexture=this.currentTexture;
		
	}
	

	 void FixedUpdate ()
	{
		// Also resets after a state set from outside.
		if (stateBefore!=state)
		{
			animationAt=0;
		}
		switch (state)
		{
			case "StageOne":
				currentTextures=StageOne;
			
				break;
			case "StageTwo":
				currentTextures=this.StageTwo;
				break;
			case "StageThree":
				currentTextures=this.StageThree;
				break;
			case "StageFour":
				currentTextures=this.StageFour;
			
				break;			
			case "End":
				// End disables this script, so the cinematic runs only once.
				this.enabled = false;
				GetComponent<PlayerControls>().enabled = true;
				GetComponent<AnimatedTexture>().enabled = true;
				break;
		}
		
	PlayAnimation();
	stateBefore=state;
	}
	

}
