/*
 * On press-down, deactivates this object's parent, which closes the whole panel.
 */
using UnityEngine;

public class popuppanelclose : MonoBehaviour
{
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
