/*
 * Adds purchased gold to the player's coin total and saves the player stats at once so the grant
 * persists.
 */
using UnityEngine;

public class UnityIAPPurchaser : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

	}

    public void GrantCredits(int gold)
    {
        GlobalReferenceobject._GRO.GH.playerInfo.Coins = GlobalReferenceobject._GRO.GH.playerInfo.Coins + gold;
        Debug.Log("You received " + gold + " Gold!");
        GlobalReferenceobject._GRO.GH.playerInfo.SavePlayerStats();
    }

}
