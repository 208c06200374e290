using UnityEngine;

public class DontDestroy : MonoBehaviour {

    // Use this for initialization
    void Awake()
    {
        // Keeps every copy across scene loads, with no single-instance check.
        DontDestroyOnLoad(transform.gameObject);
    }
}
