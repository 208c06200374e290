/*
 * Handles the press that buys the skill shown in the skill information panel. It spends the
 * skill's soul cost, marks the skill known, checks for a level-up and unlocks achievements. A
 * press sets isBusy and activates the loading icon, then the purchase runs synchronously. It
 * refreshes the skill buttons, shows the Upgraded object, saves player stats and redraws every
 * skill button graphic.
 */
using UnityEngine;
using System.Collections;

public class BuySelectedSkill : MonoBehaviour {
	
	public SkillInformationPanel siP;
	public GlobalReferenceobject GRO;
	public SkillButtonGrid SBG;
	/// <summary>
	/// Blocks repeat presses while a purchase runs; both purchase branches clear it at their end.
	/// </summary>
	public bool isBusy;
	public LoadingIconScript lis;
	public GameObject Upgraded;
	
	void Awake(){
		GetComponent<UIButton> ().isEnabled = false;
		GetComponent<UIImageButton> ().isEnabled = false;
	}
	
	void OnPress(bool isPressed){
		if(isPressed && !isBusy){
			isBusy=true;
			lis.Activate=true;
			BuySelectedSkillNow();
			// These run after the purchase, so this button ends up disabled even if UpdateButtons
			// enabled it during the purchase.
			GetComponent<UIButton>().isEnabled = false;
			GetComponent<UIImageButton>().isEnabled = false;
		}
	}
	
	void BuySelectedSkillNow(){
		// Both branches apply the same purchase; only the branch for a Facebook SDK login outside
		// the editor also unlocks BABY_STEPS.
		if(Facebook.Unity.FB.IsLoggedIn&&!Application.isEditor){
			GRO.GH.playerInfo.playerSkills.SoulsAcquired-=siP.selectedSkill.soulCost;
			GRO.AT.UnlockAchievement(ACHID.BABY_STEPS);
			SetSelectedSkill();
			GRO.GH.playerInfo.playerSkills.CheckLevelUp();
			GRO.GH.playerInfo.PurchasedSomething=true;
			lis.Deactivate=true;
			SBG.UpdateButtons();
			Upgraded.SetActive(true);
			isBusy=false;
		}
		else{
			GRO.GH.playerInfo.playerSkills.SoulsAcquired-=siP.selectedSkill.soulCost;
			SetSelectedSkill();
			GRO.GH.playerInfo.playerSkills.CheckLevelUp();
			GRO.GH.playerInfo.PurchasedSomething=true;
			lis.Deactivate=true;
			SBG.UpdateButtons();
			Upgraded.SetActive(true);
			isBusy=false;
		}
		if (GRO.GH.playerInfo.playerSkills.knowsAll()) {
			GRO.AT.UnlockAchievement(ACHID.ALL_POWERFUL_BEAST_OF_SATAN);
		}
		// Read after CheckLevelUp, so a level reached by this purchase unlocks its achievement;
		// levels 1 or above 4 unlock nothing here.
		switch(GRO.GH.playerInfo.playerSkills.levelAt){
		case(2):GRO.AT.UnlockAchievement(ACHID.ACH_LEVEL_TWO);break;
		case(3):GRO.AT.UnlockAchievement(ACHID.LEVEL_THREE);break;
		case(4):GRO.AT.UnlockAchievement(ACHID.LEVEL_FOUR);break;
		}
		GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.SavePlayerStats();
		SkillButtonScript.UpdateAllGraphics ();
	}
	
	void SetSelectedSkill(){
		// The display name must match exactly, including case, and an unmatched name sets no flag.
		// "Chain Attack Combo Special" maps to fireBreathCombo.
		switch(siP.selectedSkill.name){
		case "Super Stomp":GRO.GH.playerInfo.playerSkills.superStomp.knows=true;break;
		case "Wing Block":GRO.GH.playerInfo.playerSkills.wingBlock.knows=true;break;
		case "Orange Attack":GRO.GH.playerInfo.playerSkills.orangeAttack.knows=true;break;
		case "Blue Attack":GRO.GH.playerInfo.playerSkills.blueAttack.knows=true;break;
		case "Green Attack":GRO.GH.playerInfo.playerSkills.greenAttack.knows=true;break;
		case "Chain Attack x 4":GRO.GH.playerInfo.playerSkills.chainAttackx4.knows=true;break;
		case "Chain Attack x 5":GRO.GH.playerInfo.playerSkills.chainAttackx5.knows=true;break;
		case "Chain Attack Combo Special":GRO.GH.playerInfo.playerSkills.fireBreathCombo.knows=true;break;
		case "Glide Firebreath":GRO.GH.playerInfo.playerSkills.glideFireBreath.knows=true;break;
		case "Glide":GRO.GH.playerInfo.playerSkills.glide.knows=true;break;
		case "Flying Swoop Attack":GRO.GH.playerInfo.playerSkills.swoopAttack.knows=true;break;
		}
	}
	
	/// <summary>
	/// Yields the request first, so the result is read only after it completes. A null error counts
	/// as success and sets knows directly on the selected skill.
	/// </summary>
	IEnumerable BuySkill(WWW www,BaseSkill skill) {
        yield return www;
        if (www.error == null) {
				isBusy=false;
				GRO.GH.playerInfo.playerSkills.SoulsAcquired-=siP.selectedSkill.soulCost;
				siP.selectedSkill.knows=true;
				SBG.UpdateButtons();
				lis.Deactivate=true;
				Upgraded.SetActive(true);
        } else {
			lis.Deactivate=true;
			Debug.Log(www.error);
			
			isBusy=false;
		}
	}
}
