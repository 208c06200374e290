/*
 * Keeps one UI object across scene loads: the first instance persists and is stored statically,
 * and later duplicates destroy themselves.
 */
using UnityEngine;

public class DontDestroyUI : MonoBehaviour {
	public static DontDestroyUI _ddUI;

    // Use this for initialization
    void Awake() {
		if(_ddUI == null)
		{
			DontDestroyOnLoad(gameObject);
			_ddUI = this;
			Debug.Log("Not Destroyed");
		}
		else if(_ddUI != this)
		{
			Destroy(gameObject);  
			Debug.Log("Destroyed");
		}
		
    }
}
