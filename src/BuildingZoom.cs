using UnityEngine;

public class BuildingZoom : MonoBehaviour
{
    public Vector2 ZoomVector;
    private Vector3 ScaleVector;
    // Use this for initialization
	void Start ()
	{
        ZoomVector = new Vector2(0,0);
        ScaleVector = new Vector3(1, 1, 1);
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Each zoom unit adds 8 percent scale; zoom 1 gives 1.08.
        Vector3 newScaleVector = new Vector3(1 + ZoomVector.x * 0.08f, 1 + ZoomVector.y * 0.08f, 1);
        ScaleVector = newScaleVector;
        this.transform.localScale = ScaleVector;
	}
}
