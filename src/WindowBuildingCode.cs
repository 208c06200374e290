/*
 * Adds one step to the building-climb achievement each time a collider tagged BASH enters this
 * trigger.
 */
using UnityEngine;

public class WindowBuildingCode : MonoBehaviour
{
    public GlobalReferenceobject GRO;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BASH")
        {
            GRO.AT.IncrementAchievement(ACHID.BuildingClimbAchievements, 1);
        }
    }
}
