/*
 * Deactivates itself once other is inactive, or when Escape is pressed and disableviabutton is
 * set. A null other skips only the first check.
 */
using UnityEngine;

public class disablebasedonother : MonoBehaviour
{
    public GameObject other;
    public bool disableviabutton;

    private void Update()
    {
        if (other != null)
        {
            if (!other.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape) && disableviabutton)
        {
            gameObject.SetActive(false);
        }
    }
}
