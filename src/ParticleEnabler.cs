/*
 * Each frame, mirrors player state onto three indicator sprites. AttackSprite is shown while the
 * animation state is one of two named attacks, and each soul sprite while its skill is activated.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class ParticleEnabler : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public GameObject AttackSprite;
    public GameObject SoulAttractSprite;
    public GameObject SoulDoubleUpSprite;
	// Update is called once per frame
	void Update () {
        // Any exception is swallowed, so one failure skips the remaining lines for that frame.
        try{
            AttackSprite.SetActive(GRO.PlayerAnimatedTexture.state == "Slash Swoop" || GRO.PlayerAnimatedTexture.state == "Burst ShoulderCharge");
            SoulAttractSprite.SetActive(GRO.GH.playerInfo.playerSkills.soulAttract.Activated);
            SoulDoubleUpSprite.SetActive(GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated);
        }catch(Exception e)
        {

        }
	}
}
