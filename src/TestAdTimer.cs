/*
 * Each frame, writes adManager.adTimer as text into this object's UILabel.
 */
using UnityEngine;

public class TestAdTimer : MonoBehaviour {
    public AdManager adManager;

    void Update()
    {
        transform.GetComponent<UILabel>().text = adManager.adTimer.ToString();
    }
}
