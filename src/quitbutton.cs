/*
 * On press-down, asks the application to quit.
 */
using UnityEngine;

public class quitbutton : MonoBehaviour
{
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            Application.Quit();
        }
    }
}
