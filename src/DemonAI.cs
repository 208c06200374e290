/*
 * Animates an enemy that follows LinkedObject and settles its fights with the player. FixedUpdate
 * copies the linked object's position and steps a texture flipbook that alternates wing-up and
 * wing-down, playing attack frames at double speed. AttackPlayer starts the attack cycle, and the
 * linked MageBallAnimation hears about attacks and wing direction. Contact with a BASH-tagged
 * collider either kills the enemy or damages the player on attack frame 2, and any FireMaterial
 * contact kills it through FireDie. Both deaths release the soul, update counters and score, and
 * move the root into the destroy pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class DemonAI : MonoBehaviour {
	/// <summary>
	/// Seconds since the last frame change; each change resets it to 0.
	/// </summary>
	private float timeAt;
	public GlobalReferenceobject GRO;
	public GameObject Soul;
	public GameObject DeathBitOne;
	public GameObject DeathBitTwo;
	public AudioClip DeathSound;
	public GameObject FireDeathBit;
	public GameObject LinkedObject;
	public bool Attack;
	public bool wingDown;
	public List<Texture> wingUpTextures;
	public List<Texture> wingDownTextures;
	public List<Texture> attackTextures;
	/// <summary>
	/// Holds "WingUp", "WingDown" or "Attack"; HandleExit uses it to choose the next texture list.
	/// </summary>
	public string AnimState;
	/// <summary>
	/// Seconds per frame; attack frames take half this.
	/// </summary>
	public float AnimRate;
	
	public bool TestAttack;
	
	/// <summary>
	/// Index into currentTexts. Contact damages the player only at attack frame 2.
	/// </summary>
	private int FrameAt;
	private List<Texture> currentTexts;
	private Texture currentTexture;
	// Use this for initialization
	void Start () {
		// Starts on the wing-up cycle, so wingUpTextures needs at least one texture.
		AnimState="WingUp";
		currentTexts=wingUpTextures;
		currentTexture=wingUpTextures[0];
		GetComponent<Renderer>().material.mainTexture=currentTexture;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// The attack state is held only while the player still has health.
		if(Attack&&GRO.psh.Health>0){
			AnimState="Attack";
			LinkedObject.GetComponent<MageBallAnimation>().isAttack=Attack;
		}
		transform.position=LinkedObject.transform.position;
		timeAt+=Time.deltaTime;
		// Example: AnimRate 0.1 changes a wing frame about every 0.1 s and an attack frame about
		// every 0.05 s.
		float checkSpeed = AnimRate;
		if(AnimState=="Attack"){
			checkSpeed/=2f;
		}
		if(timeAt>checkSpeed){
			timeAt=0;
			HandleAnim();
		}
	}
	public void Die(){
		// The effects run inside a try, so an exception in them still lets the object be hidden
		// and pooled below.
		try{
			Soul.SetActive(true);
			Soul.transform.parent=null;
			Soul.transform.position=transform.position;
			GRO.BloodRushCounter.Activate=true;
			GRO.BackgroundBuildingScripts.Stop=false;
			GRO.KillCounter.Increment=true;
			GRO.psh.AddScore(4);
			if(GRO.RageModeBehaviour.IsInRageMode){
				GRO.BloodSplat.Emit=true;
			}
			DeathBitOne.transform.position=transform.position;
			DeathBitOne.transform.parent=null;
			DeathBitOne.gameObject.SetActive(true);
			DeathBitTwo.transform.position=transform.position;
			DeathBitTwo.transform.parent=null;
			DeathBitTwo.gameObject.SetActive(true);
		Camera.main.GetComponent<CameraScripts>().PlayAudio(DeathSound);
		}catch(System.Exception e){
			Debug.Log(e);
		}
		// Hides this object, then hides its root and moves it into the destroy pool.
		gameObject.SetActive(false);
		transform.root.gameObject.SetActive(false);
		transform.root.parent=GRO.DestroyPool.transform;
	}
	/// <summary>
	/// Unlike Die, only the spawn of the fire effect is wrapped, and its exceptions are ignored.
	/// The soul, counter and score steps run outside any try.
	/// </summary>
	public void FireDie(){
		Soul.SetActive(true);
		Soul.transform.parent=null;
		Soul.transform.position=transform.position;
		GRO.BloodRushCounter.Activate=true;
		GRO.BackgroundBuildingScripts.Stop=false;
		
		GRO.KillCounter.Increment=true;
		GRO.psh.AddScore(4);
			try{
		// The fire effect is a new copy of FireDeathBit, not a child moved out of the hierarchy.
		GameObject FireExp = Instantiate(FireDeathBit);
		FireExp.transform.position=transform.position;
		FireExp.transform.rotation=transform.rotation;
		FireExp.transform.parent=null;
		FireExp.gameObject.SetActive(true);}
		catch(System.Exception){
		}
		Camera.main.GetComponent<CameraScripts>().PlayAudio(DeathSound);
		gameObject.SetActive(false);
		transform.root.gameObject.SetActive(false);
		transform.root.parent=GRO.DestroyPool.transform;
		
	}
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="BASH"){
			// The hit kills when the player is in a slash state, or in rage mode while alive.
			// Blood splats in rage mode or on a swoop slash. The BASH object must carry
			// AnimatedTexture and RageModeBehaviour.
			if(other.gameObject.GetComponent<AnimatedTexture>().state.Contains("Slash")||(other.gameObject.GetComponent<RageModeBehaviour>().IsInRageMode&&GRO.psh.Health>0))
			{ 
				if(GRO.RageModeBehaviour.IsInRageMode||other.gameObject.GetComponent<AnimatedTexture>().state.Contains("Swoop Slash")){
						GRO.BloodSplat.Emit=true;
				}
				Die();
			}else{
				// Otherwise, entering deals 30 damage, but only on attack frame 2 and only once
				// DamageFlasher's action timer has reached its maximum.
				if(AnimState=="Attack"&&FrameAt==2&&GRO.DamageFlasher.ActionTimer>=GRO.DamageFlasher.MaxActionTimer){
				other.gameObject.GetComponent<PlayerControls>().takeDamage(30);
			}
			}
		}else if(other.gameObject.name.Contains("FireMaterial")){
			// Any object whose name contains FireMaterial kills through the fire death.
			FireDie();
		}
	}
	public void OnTriggerStay(Collider other){
		if(other.gameObject.tag=="BASH"){
			if(other.gameObject.GetComponent<AnimatedTexture>().state.Contains("Slash")||(other.gameObject.GetComponent<RageModeBehaviour>().IsInRageMode&&GRO.psh.Health>0))
			{ 
				if(GRO.RageModeBehaviour.IsInRageMode||other.gameObject.GetComponent<AnimatedTexture>().state.Contains("Swoop Slash")){
						GRO.BloodSplat.Emit=true;
				}
				Die();
			}else{
			// Staying in contact deals 10 under the same frame and timer conditions.
			if(AnimState=="Attack"&&FrameAt==2&&GRO.DamageFlasher.ActionTimer >=GRO.DamageFlasher.MaxActionTimer){
				
			other.gameObject.GetComponent<PlayerControls>().takeDamage(10);
			}
			}
		}else if(other.gameObject.name.Contains("FireMaterial")){
			FireDie();
		}
	}
	/// <summary>
	/// Ignored while already attacking. Otherwise restarts at attack frame 0 with a fresh timer,
	/// and the next frame change shows attackTextures[1] because HandleAnim increments before
	/// displaying.
	/// </summary>
	public void AttackPlayer(){
		if(!Attack){
			Attack=true;
			AnimState="Attack";
			FrameAt=0;
			currentTexts=attackTextures;
			currentTexture=attackTextures[0];
			timeAt=0;
		}
	}
	/// <summary>
	/// Steps forward one frame. Past the end of the list it wraps to 0, lets HandleExit switch
	/// lists and shows frame 0 of the new list. Example: with 3 textures it shows frames 1 and 2,
	/// then frame 0 of the next list.
	/// </summary>
	private void HandleAnim(){
		FrameAt+=1;
		
		if(FrameAt<currentTexts.Count){
			currentTexture=currentTexts[FrameAt];
			GetComponent<MeshRenderer>().material.mainTexture=currentTexture;
		}else{
			FrameAt=0;
			HandleExit();
			currentTexture=currentTexts[FrameAt];
			GetComponent<MeshRenderer>().material.mainTexture=currentTexture;
		}
	}
	private void HandleExit(){
		// Wing-up leads to wing-down, wing-down returns to wing-up, and a finished attack goes to
		// wing-down while clearing Attack here and on the linked object. moveDown is true in
		// wing-down and false in wing-up.
		switch(AnimState){
		
		case ("WingUp"):AnimState="WingDown";
			LinkedObject.GetComponent<MageBallAnimation>().moveDown=true;
			currentTexts=wingDownTextures;break;
		case ("WingDown"):AnimState="WingUp";currentTexts=wingUpTextures;LinkedObject.GetComponent<MageBallAnimation>().moveDown=false;break;
		case ("Attack"):AnimState="WingDown";LinkedObject.GetComponent<MageBallAnimation>().moveDown=true;currentTexts=wingDownTextures;
			Attack=false;LinkedObject.GetComponent<MageBallAnimation>().isAttack=false;break;
		}
	}
}
