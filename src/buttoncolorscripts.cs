/*
 * Tints this sprite white on every frame while the linked button is enabled, and gray while it is
 * disabled.
 */
using UnityEngine;

public class buttoncolorscripts : MonoBehaviour
{
    public UIImageButton button;

    // Update is called once per frame
    private void Update()
    {
        if (button.isEnabled)
        {
            GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            GetComponent<UISprite>().color = Color.gray;
        }
    }
}
