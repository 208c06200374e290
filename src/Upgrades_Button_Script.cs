using UnityEngine;

/// <summary>
/// Any press event, down or up, starts the upgrades view. It sets the linked UIPanelSlider's isIn
/// false, toggles the main camera's LevelUpSlideIn in and swaps the hide and show buttons.
/// </summary>
public class Upgrades_Button_Script : MonoBehaviour {

    public Transform linkedTransform;

    public Transform HideButtonTransform;
    public Transform ShowButtonTransform;

    public bool MoveToMenu = false;

    void OnPress(bool isDown)
    {
        MoveToMenu = true;
        linkedTransform.GetComponent<UIPanelSlider>().isIn = false;

        Camera.main.GetComponent<LevelUpSlideIn>().Toggle(true);
        HideButtonTransform.gameObject.SetActive(false);
        ShowButtonTransform.gameObject.SetActive(true);
    }
}
