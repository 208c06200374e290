/*
 * Sets this object's particle colour once at start. It uses red when the switchable effect runs
 * during rage mode, otherwise the colour of the first known attack in the order green, blue,
 * orange, and Default if none is known.
 */
using UnityEngine;

public class LinkUpColorToAttackType : MonoBehaviour {

    public GlobalReferenceobject GRO;
    public Color Default;
    public Color GreenAttack;
    public Color BlueAttack;
    public Color OrangeAttack;
    public bool IsBloodRushSwitchable;
	void Start ()
    {
        PlayerCharacteristics skills = GRO.GH.playerInfo.playerSkills;
        if(IsBloodRushSwitchable && GRO.RageModeBehaviour.IsInRageMode)
        {
            GetComponent<AnimatedParticle>().mainColour = Color.red;
        }
        else if(skills.greenAttack.knows)
        {
            GetComponent<AnimatedParticle>().mainColour = GreenAttack;
            
        }
        else if(skills.blueAttack.knows)
        {
            GetComponent<AnimatedParticle>().mainColour = BlueAttack;
        }
        else if(skills.orangeAttack.knows)
        {
            GetComponent<AnimatedParticle>().mainColour = OrangeAttack;
        }
        else
        {
            GetComponent<AnimatedParticle>().mainColour = Default;
        }
    }
}
