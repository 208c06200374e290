using UnityEngine;

public class quitandroid : MonoBehaviour
{
    public GameObject QuitPanel;

    public LevelUpSlideIn other;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // Escape opens the quit panel only while the other slide-in is not shown.
        if (Input.GetKeyDown(KeyCode.Escape) && other.slideIn == false)
        {
            QuitPanel.SetActive(true);
        }
    }
}
