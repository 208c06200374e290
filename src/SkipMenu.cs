using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
/// <summary>
/// Marks the global object to skip the menu once it is ready, then removes itself.
/// </summary>
public class SkipMenu : MonoBehaviour
{

    public bool destroy;
	void LateUpdate ()
    {
        foreach (GameObject go in GameObject.FindGameObjectsWithTag("GLOBAL"))
        {
            if (go.GetComponent<GlobalHolder>().MainMenu != null && go.GetComponent<GlobalHolder>().Consumables != null)
            {
                go.GetComponent<GlobalHolder>().SkipMenu = true;
                // Removed only once the flag is set; until then it retries each late update.
                destroy = true;
            }
        }
        if (destroy)
        {
            Destroy(gameObject);
        }
    }
}
