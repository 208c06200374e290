/*
 * Deactivates its own object when pressed down.
 */
using UnityEngine;

public class helpMenuDeactivate : MonoBehaviour
{
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            gameObject.SetActive(false);
        }
    }
}
