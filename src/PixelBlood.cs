using UnityEngine;

/// <summary>
/// Blood particles deactivate themselves as soon as no camera renders them.
/// </summary>
public class PixelBlood : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (!gameObject.GetComponent<Renderer>().isVisible)
        {
            gameObject.SetActive(false);
        }
    }
}
