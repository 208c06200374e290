/*
 * Each frame, sets this renderer's main texture to blood while the player is in rage mode, and to
 * normal otherwise.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;

public class RageWaterfallSwitcher : MonoBehaviour {
    public GlobalReferenceobject GRO;
    public Texture normal;
    public Texture blood;
    void Update()
    {
        if (GRO.RageModeBehaviour.IsInRageMode)
        {
            GetComponent<Renderer>().material.mainTexture = blood;
        }
        else
        {
            GetComponent<Renderer>().material.mainTexture = normal;
        }
    }
}
