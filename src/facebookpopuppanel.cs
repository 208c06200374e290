/*
 * Hides this panel once the Facebook SDK reports a logged-in user.
 */
using Facebook.Unity;
using UnityEngine;

public class facebookpopuppanel : MonoBehaviour
{
    private void Update()
    {
        if (FB.IsLoggedIn)
            gameObject.SetActive(false);
    }
}
