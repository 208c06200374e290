/*
 * Chooses the player's slash textures and damage modifier from the attack skills the player knows.
 * checkDamageAbility reads the skills from the GlobalHolder on the GLOBAL-tagged object. It writes
 * the results into the AnimatedTexture and PlayerStatHolder on this same object.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class GargulaTexSwapper : MonoBehaviour {
    public List<Texture> brilevanAttackOne;
    public List<Texture> brilevanAttackTwo;
    public List<Texture> brilevanAttackThree;
    public List<Texture> brilevanAttackFour;
    public List<Texture> brilevanAttackFive;

    public List<Texture> brilevanAttackOrangeOne;
    public List<Texture> brilevanAttackOrangeTwo;
    public List<Texture> brilevanAttackOrangeThree;
    public List<Texture> brilevanAttackOrangeFour;
    public List<Texture> brilevanAttackOrangeFive;

    public List<Texture> brilevanAttackBlueOne;
    public List<Texture> brilevanAttackBlueTwo;
    public List<Texture> brilevanAttackBlueThree;
    public List<Texture> brilevanAttackBlueFour;
    public List<Texture> brilevanAttackBlueFive;

    public List<Texture> brilevanAttackGreenOne;
    public List<Texture> brilevanAttackGreenTwo;
    public List<Texture> brilevanAttackGreenThree;
    public List<Texture> brilevanAttackGreenFour;
    public List<Texture> brilevanAttackGreenFive;

    public GameObject BlurEmitterOne;
    public GameObject BlurEmitterTwo;
    public GameObject BlurEmitterThree;
    public GameObject BlurEmitterFour;
    public GameObject BlurEmitterFive;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// The checks run in the order orange, blue, green, and each overwrites the one before it, so
    /// the last known skill wins. A player who knows orange and green ends with the green textures
    /// and DamageModifier 100.
    /// </summary>
    public void checkDamageAbility()
    {
        // Looked up on every call; with no GLOBAL-tagged object, FindGameObjectWithTag returns
        // null and the GetComponent call throws.
        GlobalHolder gh = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();
        AnimatedTexture at = GetComponent<AnimatedTexture>();
        PlayerStatHolder psh = GetComponent<PlayerStatHolder>();
        bool hasSetTexture = false;
        if(gh.playerInfo.playerSkills.orangeAttack.knows)
        {
            // Setting hasSetTexture in any colour branch stops the base set below from being
            // applied.
            hasSetTexture = true;
            at.slashTextures = brilevanAttackOrangeOne;
            at.slashComboOneTextures = brilevanAttackOrangeTwo;
            at.slashComboOneTwoTextures = brilevanAttackOrangeThree;
            psh.DamageModifier = 50;
        }
        if(gh.playerInfo.playerSkills.blueAttack.knows)
        {
            hasSetTexture = true;
            at.slashTextures = brilevanAttackBlueOne;
            at.slashComboOneTextures = brilevanAttackBlueTwo;
            at.slashComboOneTwoTextures = brilevanAttackBlueThree;
            psh.DamageModifier = 75;
        }
        if(gh.playerInfo.playerSkills.greenAttack.knows)
        {
            hasSetTexture = true;
            at.slashTextures = brilevanAttackGreenOne;
            at.slashComboOneTextures = brilevanAttackGreenTwo;
            at.slashComboOneTwoTextures = brilevanAttackGreenThree;
            psh.DamageModifier = 100;
        }
        // With no colour skill known, the base textures are applied and DamageModifier keeps
        // whatever value it already had.
        if(!hasSetTexture)
        {
            hasSetTexture = true;
            at.slashTextures = brilevanAttackOne;
            at.slashComboOneTextures = brilevanAttackTwo;
            at.slashComboOneTwoTextures = brilevanAttackThree;
        }
    }
}
