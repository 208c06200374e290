/*
 * Once UnlimitedCredits equals setVal, activates other and deactivates this object.
 */
using UnityEngine;

public class creditDisab : MonoBehaviour
{
    public GlobalReferenceobject GRO;

    public GameObject other;

    public bool setVal;

    private void Update()
    {
        if (GRO.GH.playerInfo.playerSkills.UnlimitedCredits == setVal)
        {
            other.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
