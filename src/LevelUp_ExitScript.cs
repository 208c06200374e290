using UnityEngine;

public class LevelUp_ExitScript : MonoBehaviour
{

    public Transform linkedTransform, OtherTransform;
    public LevelUpSlideIn LUSI;
    public GameObject ExitPanel;
    public bool ResetObject = false;

    public void OnPress(bool isDown)
    {
        //slides out the levelup panel
        if (isDown)
        {
            // Slides out the camera and the other panel, and tells the panel slider to leave the
            // level-up view.
            Camera.main.GetComponent<LevelUpSlideIn>().slideIn = false;
            OtherTransform.GetComponent<LevelUpSlideIn>().slideIn = false;
            linkedTransform.GetComponent < UIPanelSlider>().GoToLevelUp = false;
        }

    }


    //this exit button handles the exit panel used in the second window of levelup, on the Rocky Cliffs
    //it handles the slidein mechanism, and a way to close it by its self, and if the upgrade
    //levelup panel behind it closes out, this panel resets the obejct just in case
    public void Update()
    {
        // Escape acts only while LUSI is slid in.
        if (Input.GetKeyDown(KeyCode.Escape) && LUSI.slideIn)
        {
            ResetObject = true;
            OnPress(true);
            ExitPanel.SetActive(false);
        }
        // After an Escape close, the next time ExitPanel becomes active it is hidden again and the
        // flag cleared.
        if (ResetObject && ExitPanel.activeSelf)
        {
            ResetObject = false;
            ExitPanel.SetActive(false);
        }
    }
}
