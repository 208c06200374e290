/*
 * Sight triggers of a mage that feed MageAI's movement flags: a walk view sets WalkTowards while
 * the player is inside, and an attack view sets canAttack and stops walking.
 */
using UnityEngine;
using System;

class MageViewCollider : MonoBehaviour {

    public bool isWalkView;
    public Transform linkedAI;

    void OnTriggerEnter(Collider other)
    {
        try
        {
            // The object named MageEndCollider marks the walk limit for either kind of view, and
            // leaving it lets the mage walk again.
            if (other.name == "MageEndCollider")
            {
                linkedAI.GetComponent<MageAI>().CantWalkFurther = true;
            }
            if (other.tag == "BASH")
            {
                if (isWalkView)
                {
                    linkedAI.GetComponent<MageAI>().WalkTowards = true;
                }
                else
                {
                    linkedAI.GetComponent<MageAI>().canAttack = true;
                    linkedAI.GetComponent<MageAI>().WalkTowards = false;
                }
            }
        }
        catch (Exception e)
        {

        }
    }

    void OnTriggerExit(Collider other)
    {
        try
        {
            if (other.name == "MageEndCollider")
            {
                linkedAI.GetComponent<MageAI>().CantWalkFurther = false;
            }
            if (other.tag == "BASH")
            {
                if (isWalkView)
                { 
                    linkedAI.GetComponent<MageAI>().WalkTowards = false;
                }
                else
                {
                    // Leaving the attack view clears canAttack but does not restore WalkTowards.
                    linkedAI.GetComponent<MageAI>().canAttack = false;

                }
            }
        }
        catch (Exception e)
        {

        }
    }
}
