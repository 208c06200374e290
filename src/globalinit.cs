/*
 * Has an empty Awake and does nothing at startup.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class globalinit : MonoBehaviour {
    void Awake()
    {

    }
}
