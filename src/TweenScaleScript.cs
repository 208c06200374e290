/*
 * Each frame, sets localScale by blending FromScale toward ToScale as Scale drops from 1 to 0 at
 * Rate per second; enabling the object restarts the tween.
 */
using UnityEngine;

public class TweenScaleScript : MonoBehaviour {
    public Vector3 FromScale;
    public Vector3 ToScale;
    private float Scale;
    public float Rate;
	// Use this for initialization
	 public void Start () {
        Scale = 1;
	}

	 public void OnEnable()
	 {
		 Scale = 1;
	 }
    // Update is called once per frame
	void Update () {
        if (Scale > 0)
        {
            Scale -= Time.deltaTime * Rate;
        }
        else if (Scale < 0)
        {
            // Clamped so the blend ends exactly at ToScale.
            Scale = 0;
        }

        float R = FromScale.x * Scale + (1 - Scale) * ToScale.x;
        float G = FromScale.y * Scale + (1 - Scale) * ToScale.y;
        float B = FromScale.z * Scale + (1 - Scale) * ToScale.z;
        transform.localScale = new Vector3(R, G, B);

	}
}
