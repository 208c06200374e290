/*
 * Whenever a collider tagged BASH enters this trigger, it advances the building-climb achievement
 * tier by one.
 */
using UnityEngine;

public class AddPredator : MonoBehaviour {
	
	public GlobalReferenceobject GRO;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BASH")
        {
            GRO.AT.IncrementAchievement(ACHID.BuildingClimbAchievements,1);
        }
    }
}
