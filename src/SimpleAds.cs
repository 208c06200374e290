/*
 * Initializes Unity Ads on start with two game IDs in test mode and shows an ad when `WatchAd` is
 * called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SimpleAds : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
        Advertisement.Initialize("YOUR_ADS_GAME_ID", true);
        Advertisement.Initialize("YOUR_SECOND_ADS_GAME_ID", true);
    }

    public void WatchAd()
    {
        Advertisement.Show();
        Debug.Log("Show Ad");
    }

}
