/*
 * On press-down, while lusi is in and ConsumableObject is hidden, toggles other and the optional
 * other2 together.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class PurchasesDialogOpen : MonoBehaviour
{
    public GameObject other;
    public GameObject other2;
    public LevelUpSlideIn lusi;
    public PlayerControls pc;
    public GameObject ConsumableObject;
    /// <summary>
    /// The toggle state lives in this flag, which starts false, and is not read from other; so the
    /// first accepted press shows the objects.
    /// </summary>
    bool Activated;
    void OnPress(bool isPressed)
    {
        if(isPressed)
        {
            if(lusi.isIn && !ConsumableObject.activeSelf)
            {
                Activated = !Activated;
                other.SetActive(Activated);
                if(other2 != null)
                {
                    other2.SetActive(Activated);
                }
            }
        }
    }
}
