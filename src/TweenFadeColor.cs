/*
 * Fades a UISprite's color from StartColor to ToColor as Scale counts down from ResetScale. At the
 * end it can activate TriggerOther, hide this object's parent and load the next scene.
 */
using UnityEngine;

public class TweenFadeColor : MonoBehaviour {

    public Color StartColor;
    public Color ToColor;
    public GameObject TriggerOther;
    public bool GoToNext = false;
    public float Scale = 1;
    public float ResetScale = 1;
	// Use this for initialization
    public void Awake()
    {
        Scale = ResetScale;
    }
    public void ReInit()
    {
        Scale = ResetScale;
    }
    // Update is called once per frame
	void Update () {
        /////fading in
        if (Scale > 0)
        {
            Scale-=Time.deltaTime;
        }
        else if (Scale < 0)
        {
            // Runs once Scale dips below zero; clamping it to 0 stops both branches, so the end
            // actions fire a single time.
            Scale = 0;
            if(TriggerOther != null)
            {
                TriggerOther.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }

            if(GoToNext)
                Application.LoadLevel(Application.loadedLevel + 1);
        }

        // A Scale of 0.25 gives 0.25*StartColor + 0.75*ToColor in each channel.
        float R = StartColor.r * Scale + (1-Scale)*ToColor.r;
        float G = StartColor.g * Scale + (1- Scale)*ToColor.g;
        float B = StartColor.b * Scale + (1- Scale)*ToColor.b;
        float A = StartColor.a * Scale + (1 - Scale) * ToColor.a;

        GetComponent<UISprite>().color = new Color(R, G, B, A);
	}
}
