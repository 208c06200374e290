/*
 * Spawns an active copy of prefabObject and then reloads the current scene.
 */
using UnityEngine;

public class UpgradesReturnMenuButton : MonoBehaviour
{
    public GameObject prefabObject;

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            var go = Instantiate(prefabObject);
            go.SetActive(true);
            // Keeps the spawned copy alive through the scene reload that follows.
            DontDestroyOnLoad(go);
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
