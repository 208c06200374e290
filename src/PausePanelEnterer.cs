/*
 * On press-down, brings the slider back from its outside position and restarts its 3-second inner
 * timer. This happens only when both other objects are inactive.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class PausePanelEnterer : MonoBehaviour {
    public UIPanelSlider ups;
    public GameObject OtherObject;
    public GameObject SecondOtherObject;

	void OnPress(bool isDown)
    {
        Debug.Log("Pressed Down");
        
        if (isDown && ups.IsOutside && !OtherObject.activeSelf && !SecondOtherObject.activeSelf)
        {
            ups.IsOutside = false;

            ups.resetInnerTimer();
        }
    }
}
