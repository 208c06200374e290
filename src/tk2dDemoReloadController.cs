using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script which reloads the currently active scene
/// </summary>
[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
public class tk2dDemoReloadController : MonoBehaviour {
	/// <summary>
	/// Hook this to an UI button event
	/// </summary>
	void Reload()
	{
		Scene currentScene = SceneManager.GetActiveScene();
		// Loading by name replaces the open scene, so all its objects start fresh.
		SceneManager.LoadScene(currentScene.name);
	}
}
