/*
 * A press-down shows the how-to-play panel and hides the moves and tips panels; the release call
 * is ignored.
 */
using UnityEngine;

public class HTPButton : MonoBehaviour {
    public GameObject MovesPanel;
    public GameObject TipsPanel;
    public GameObject htpPanel;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            MovesPanel.SetActive(false);
            TipsPanel.SetActive(false);
            htpPanel.SetActive(true);
        }
    }
}
