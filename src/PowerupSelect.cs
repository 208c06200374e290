/*
 * Each frame, shows the indicator sprite of the active power-up and hides the rest.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class PowerupSelect : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public GameObject[] listOfSprites;
    public int Activated;
    public GameObject SpriteObject;
	void Update () {
        // The priority is stoneSkin, superFlight, soulAttract, soulDoubleUp, then 4 for none. With
        // superFlight and soulAttract both active, index 1 is shown. If listOfSprites has no index
        // 4, every sprite is hidden in the none case.
        if (GRO.GH.playerInfo.playerSkills.stoneSkin.Activated)
        {
            Activated = 0;
        }else if(GRO.GH.playerInfo.playerSkills.superFlight.Activated)
        {
            Activated = 1;
        }
        else if (GRO.GH.playerInfo.playerSkills.soulAttract.Activated)
        {
            Activated = 2;
        }
        else if (GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated)
        {
            Activated = 3;
        }
        else
        {
            Activated = 4;
        }
        for(int i = 0; i<listOfSprites.Length; i++)
        {
            if (i == Activated)
            {
                listOfSprites[i].SetActive(true);
            }
            else
            {
                listOfSprites[i].SetActive(false);
            }

        }

	}
}
