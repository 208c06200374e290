using UnityEngine;

/// <summary>
/// Blinks a UISprite by toggling its enabled flag about once a second. IsLocal picks this object's
/// sprite, otherwise linkedSprite's.
/// </summary>
public class FlashButtonScript : MonoBehaviour {

    float timer = 0, maxTimer = 1;
    bool isOn = true;

    public bool IsLocal;
    public Transform linkedSprite;
    void Update()
    {
        timer += Time.deltaTime;
        if (timer > maxTimer)
        {
            // The timer resets to zero instead of subtracting maxTimer, so leftover frame time is
            // dropped.
            timer = 0.0f;
            isOn = !isOn;
        }

        if (IsLocal)
        {
            GetComponent<UISprite>().enabled = isOn;
        }
        else
        {
            linkedSprite.GetComponent<UISprite>().enabled = isOn;
        }
    }
}
