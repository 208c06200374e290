/*
 * Holds a downloadInfo flag and receives presses without acting on them.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class UserInformationPostAction : MonoBehaviour
{
    public bool downloadInfo;
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
        }
    }
	
}
