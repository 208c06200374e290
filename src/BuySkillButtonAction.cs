/*
 * Spends souls to unlock one skill. Awake finds the skill whose name equals linkedSkillName. A
 * press deducts soulCost from SoulsAcquired and marks the skill known, but only when it is not yet
 * known and enough souls are held.
 */
using UnityEngine;

public class BuySkillButtonAction : MonoBehaviour
{
    //this should only be attatched to the Buy Skills Button

    //Transform Containing the skillinformation panel
    public Transform linkedTransform;
    Transform subTransform;

    public string linkedSkillName;

    GlobalHolder gh;
    PlayerInformation pi;
    PlayerCharacteristics psh;

    BaseSkill AssignedSkill;

    void Awake()
    {
        gh = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();
        pi = gh.playerInfo;
        psh = pi.playerSkills;
        AssignedSkill = System.Array.Find(psh.AllSkills(), skill => skill.name == linkedSkillName);
    }

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            // Example: with 10 souls and a cost of 4, the skill becomes known and 6 souls remain.
            // A second press then does nothing because knows is true.
            if (pi.playerSkills.SoulsAcquired >= AssignedSkill.soulCost &&
                !AssignedSkill.knows)
            {
                AssignedSkill.knows = true;
                pi.playerSkills.SoulsAcquired -= AssignedSkill.soulCost;
            }
        }
    }
}
