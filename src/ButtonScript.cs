using UnityEngine;

public class ButtonScript : MonoBehaviour {

    public bool STATIC;

    public bool slideIn = false;
    
    public Transform InPos, OutPos;

	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (!STATIC)
        {
            if (slideIn)
            {
                // Each frame covers 2*deltaTime of the remaining gap, so the button eases in and
                // only nears InPos.
                transform.position = Vector3.Lerp(transform.position, InPos.position, 2*Time.deltaTime);
            }
            else
            {
                transform.position = Vector3.Lerp(transform.position, OutPos.position, 2*Time.deltaTime);
            }
        }
	}

    //We need this method since all buttons/attacks are actually children of this class
    private void OnPress(bool isPressed)
    {
        // The first child's Actions gets the press; if that throws, an Actions on this object
        // does.
        try
        {
            transform.GetChild(0).GetComponent<Actions>().performAction(isPressed);
        }
        catch (System.Exception)
        {
            GetComponent<Actions>().performAction(isPressed);
        }
        
    }
}
