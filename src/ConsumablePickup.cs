/*
 * Collects a consumable pickup when the player touches it. It hides its parent, pools the parent
 * and turns on one effect chosen by ConsumableType while switching the other three off. It then
 * shows the consumable camera and has the player controls refresh their skills.
 */
using UnityEngine;

public class ConsumablePickup : MonoBehaviour {
	public GlobalReferenceobject GRO;
	public int ConsumableType;
	public GameObject ConsumableCamera;
	
	void OnTriggerEnter(Collider other){
		// Only colliders tagged BASH collect the pickup.
		if(other.tag=="BASH"){
			transform.parent.gameObject.SetActive(false);
			transform.parent=GRO.DestroyPool.transform;
			SetTarget();
			ConsumableCamera.SetActive(true);
		}
	}
	void SetTarget(){
		// Types are 0 soul double up, 1 stone skin, 2 super flight and 3 soul attract. Any other
		// value changes no effect but still calls SkillUpdate.
		switch (ConsumableType){
		case(0):
			GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated=true;
			GRO.GH.playerInfo.playerSkills.stoneSkin.Activated=false;
			GRO.GH.playerInfo.playerSkills.superFlight.Activated=false;
			GRO.GH.playerInfo.playerSkills.soulAttract.Activated=false;
			break;
		case(1):
			// Stone skin also refills health to its maximum.
			GRO.psh.Health = GRO.psh.MaxHealth;
			GRO.GH.playerInfo.playerSkills.stoneSkin.Activated=true;
			GRO.GH.playerInfo.playerSkills.superFlight.Activated=false;
			GRO.GH.playerInfo.playerSkills.soulAttract.Activated=false;
			GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated=false;
			break;
		case(2):
			GRO.GH.playerInfo.playerSkills.superFlight.Activated=true;
			// Super flight ends rage mode, first setting its timer back to the maximum.
			if(GRO.RageModeBehaviour.IsInRageMode){
				GRO.RageModeBehaviour.RageTimerAt=GRO.RageModeBehaviour.MaxRageTimer;
				GRO.RageModeBehaviour.IsInRageMode=false;
			}
			GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated=false;
			GRO.GH.playerInfo.playerSkills.stoneSkin.Activated=false;
			GRO.GH.playerInfo.playerSkills.soulAttract.Activated=false;
			break;
		case(3):
			GRO.GH.playerInfo.playerSkills.soulAttract.Activated=true;
			GRO.GH.playerInfo.playerSkills.superFlight.Activated=false;
			GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated=false;
			GRO.GH.playerInfo.playerSkills.stoneSkin.Activated=false;
			break;
		}
		GRO.pc.SkillUpdate();
	}
}
