/*
 * Flips a mage's texture frames on a timer, taking the frame list from the string state that
 * MageAI writes, and turns Landing into Idle on the first collision. Frames advance every maxTimer
 * seconds while the game is unpaused and the player is not triggering rage. At the end of a list
 * each state picks a restart or hold frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class MageAnimation : MonoBehaviour {
    #region Variables
	CameraScripts cs;
	public float MaxTimer = 1f;
	List<Texture> currentTextures = new List<Texture>();

	public string state;
    public bool ResetAnim;
    public int animationAt;
    public float timerAt;
    public float AttackTimer;
    public float maxTimer;

	public List<Texture> floatingTextures = new List<Texture>();
	public List<Texture> floatIdleTextures = new List<Texture>();
	public List<Texture> floatAttackTextures = new List<Texture>();
	public List<Texture> landingTextures = new List<Texture>();
	public List<Texture> idleTextures = new List<Texture>();
    public List<Texture> attackTextures = new List<Texture>();
	public List<Texture> walkTextures = new List<Texture>();
	public List<Texture> victoryTextures = new List<Texture>();

    public Texture currentTexture;

    public AudioClip FootstepSound;
    public bool isBlood;
    public GameObject BloodPoolOne;
    public GameObject BloodPoolTwo;

    #endregion Variables

/// <summary>
/// Any collision counts as touching ground, so landing ends on whatever the mage hits first.
/// </summary>
void OnCollisionEnter(Collision other)
{
	if(state == "Landing"){
		state = "Idle";
	}	
}

void Start()
{
	currentTextures = idleTextures;
}

void Update () {
	try{
		if(!GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().Paused 
			&& !GameObject.FindGameObjectWithTag("BASH").GetComponent<RageModeBehaviour>().TriggeringRage){
			timerAt += 1 * Time.deltaTime;
			if(timerAt > maxTimer)
			{
				timerAt = 0;
				// A nonzero AttackTimer holds the attack states on frame 0: each tick adds one
				// deltaTime until it reaches 0.3 and resets, e.g. with deltaTime 0.02 that takes
				// 15 ticks.
				if(animationAt < currentTextures.Count - 1  && AttackTimer == 0) {
                animationAt++;
			} else
			{
				switch(state){
					case "Floating":
					// Floating loops back only to frame 7, and Landing holds on the third-last
					// frame until a collision ends it.
					animationAt = 7;
					break;
					case "FloatIdle":
					animationAt = 0;
					break;
					case "FloatAttack":
						AttackTimer += Time.deltaTime;
						animationAt = 0;
					if(AttackTimer >= 0.3f){
						AttackTimer = 0;
					}
					break;
					case "Landing":
					animationAt = currentTextures.Count - 3;
					break;
					case "Idle":
					animationAt = 0;
					break;
				    case "Attacking":
					AttackTimer += Time.deltaTime;
					animationAt = 0;
					if(AttackTimer >= 0.3f){
						AttackTimer = 0;
					}
					break;
					case "Walking":
					animationAt = 0;
					break;
					case "Victory":
					animationAt = 0;
					break;
			}

		}
	}
	// Shows the frame picked on the previous run; the state's list and frame are updated below.
	GetComponent<MeshRenderer>().material.mainTexture = currentTexture;

	switch(state){
		case "Floating":
		// Non-attack states clear AttackTimer so a pending attack hold does not carry into them.
		AttackTimer = 0;
		currentTextures = floatingTextures;
		break;
		case "FloatIdle":
		AttackTimer = 0;
		currentTextures = floatIdleTextures;
		break;
		case "FloatAttack":
		currentTextures = floatAttackTextures;
		break;
		case "Landing":
		AttackTimer = 0;
		currentTextures = landingTextures;
		break;
		case "Idle":
		AttackTimer = 0;
		currentTextures = idleTextures;
		break;
		case "Attacking":
		currentTextures = attackTextures;
		break;
		case "Walking":
		AttackTimer = 0;
		currentTextures = walkTextures;
		break;

		case "Victory":
		currentTextures = victoryTextures;
		break;
	}
		// A new list may be shorter than the old frame index, so an out-of-range frame keeps the
		// old texture until the index wraps.
		if(animationAt < currentTextures.Count){
		currentTexture = currentTextures[animationAt];
		}

	}
	} catch (Exception e){
		Debug.Log(e);
	}

}

}
