/*
 * Keeps this object visible only while the login state equals HasToBeLoggedIn, and activates other
 * when it hides itself. Once the object is inactive its Update stops running, so it cannot show
 * itself again.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class facebookbuttonshower : MonoBehaviour {
    public bool HasToBeLoggedIn;
    public GameObject other;
	void Update () {
	    if(FB.IsLoggedIn == HasToBeLoggedIn)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            if(other != null)
            {
                other.SetActive(true);
            }
            this.gameObject.SetActive(false);
        }
	}
}
