/*
 * Fades the renderer's material colour from opaque white toward transparent at Rate per second.
 * Setting Refresh, or calling Reset, restarts the fade from full white.
 */
using UnityEngine;

public class LightningFadeout : MonoBehaviour {

    public Color CurColor;
    public float Rate;
    public bool Refresh;
    float ratio = 1;
	void Start ()
    {
	
	}
	
	void Update ()
    {
        if(Refresh)
        {
            Refresh = false;
            Reset();

        }
	    if(ratio>0)
        {
            ratio -= Time.deltaTime * Rate;
            CurColor.a = ratio;
        }
        transform.GetComponent<Renderer>().material.color = CurColor;
	}

    public void Reset()
    {
        CurColor = Color.white;
        ratio = 1;
    }
}
