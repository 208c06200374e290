/*
 * Hides the Amazon banner on every frame while Amazon ads are enabled and GH.AdTimeout is below
 * zero.
 */
using UnityEngine;

public class amazonadsmanager : MonoBehaviour
{
    public GlobalHolder GH;

    // Update is called once per frame
    private void Update()
    {
        if (GH.USEAMAZONADS)
        {
            if (GH.AdTimeout < 0)
            {
                EasyAmazonAdsManager.HideBanner();
            }
        }
    }
}
