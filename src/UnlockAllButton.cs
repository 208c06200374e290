/*
 * On press-down, asks the GLOBAL-tagged UnibillConnector to buy the UnlockAll item held by the
 * UNIBILLITEMS-tagged holder. Both objects are looked up again on every press.
 */
using UnityEngine;

public class UnlockAllButton : MonoBehaviour
{
    public GlobalReferenceobject GRO;

    private void OnPress(bool isDown)
    {
        if (isDown)
        {
            GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>()
                .AttemptPurchase(
                    GameObject.FindGameObjectWithTag("UNIBILLITEMS").GetComponent<UnibillItemHolder>().UnlockAll);
        }
    }
}
