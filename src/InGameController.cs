/*
 * Holds a GameOverPanel reference and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class InGameController : MonoBehaviour
{ 
    public GameObject GameOverPanel;
}
