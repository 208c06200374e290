/*
 * Tints the shared attack-particle template from the player's known skills once at start, then
 * each frame, for the player only, chooses which particle template the sibling emitter spawns and
 * whether it emits at all. Rage mode takes priority over a slash animation; in any other state
 * emission is switched off.
 */
using UnityEngine;

public class ParticleHolder : MonoBehaviour {
	
	GameObject EmissionParticle;

	public GameObject AttackParticle;

	public GameObject RageParticle;

	public GameObject HitParticle;

	PlayerCharacteristics pc;

	public Color blackAttack;
	public Color blueAttack;
	public Color orangeAttack;
	public Color greenAttack;

	public bool player;

	PlayerControls plc;
	AnimatedTexture at;
	RageModeBehaviour rmb;
	SpriteParticelEmitter spe;
	
	void Start(){
		pc = GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder> ().playerInfo.playerSkills;
				// Checked in the order green, blue, orange, so the first known skill wins and
				// black is the fallback; the colour is set on the template, so later clones carry
				// it.
				if(pc.greenAttack.knows){
						AttackParticle.GetComponent<Sprite>().mainColour = greenAttack;
				}
				else if(pc.blueAttack.knows){
						AttackParticle.GetComponent<Sprite>().mainColour = blueAttack;
				}
				else if(pc.orangeAttack.knows){
						AttackParticle.GetComponent<Sprite>().mainColour = orangeAttack;
				}
				else{
						AttackParticle.GetComponent<Sprite>().mainColour = blackAttack;
				}

		// Non-player holders never cache these components, and Update skips its whole body for
		// them.
		if (player) {
						plc = GetComponent<PlayerControls> ();
						at = GetComponent<AnimatedTexture> ();
						rmb = GetComponent<RageModeBehaviour> ();
						spe = GetComponent<SpriteParticelEmitter> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (player) {


						if (rmb.IsInRageMode) {
								EmissionParticle = RageParticle;
								spe.Emit = true;
						} else if (at.state.Contains ("Slash")) {
								EmissionParticle = AttackParticle;
								spe.Emit = true;
						} 
						else  {
								spe.Emit = false;
						}
						// In the idle case this reassigns the last chosen template, which is null
						// until rage or a slash has occurred.
						spe.SpriteParticle = EmissionParticle;
		}
	}
}
