/*
 * Accepts press messages, but neither press nor release has any effect.
 */
using UnityEngine;

public class UnlimitedCreditsPurchase : MonoBehaviour
{
    public GlobalReferenceobject GRO;

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
        }
    }
}
