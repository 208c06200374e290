/*
 * Animates a UIFilledSprite in three phases: its fill grows from 0 to 1, a wait passes, then its
 * alpha fades to 0 and the object deactivates. OnEnable resets every phase.
 */
using UnityEngine;

public class UITextAnim : MonoBehaviour {
    private float slider = 0;
    private float alpha = 0;
    public Color color;
    public float Rate;

    private float beforeOpacity = 0;
    public float TimeBeforeOpacity;

    void OnEnable()
    {
        slider = 0;
        alpha = 0;
        color.a = 1;
        GetComponent<UIFilledSprite>().color = color;
        GetComponent<UIFilledSprite>().fillAmount = 0;
        beforeOpacity = 0;
    }
	// Update is called once per frame
	void Update () {
        if (slider >= 1)
        {
            if (beforeOpacity < TimeBeforeOpacity)
            {
                // The wait also advances at Rate, so with Rate 2 and TimeBeforeOpacity 1 it lasts
                // about half a second.
                beforeOpacity += Time.deltaTime * Rate;
            }            
            else if (alpha >= 1)
            {
                 // Deactivating here means OnEnable runs again on the next activation and restarts
                 // the animation.
                 gameObject.SetActive(false);
            }
            else
            {
                alpha += Time.deltaTime * Rate;
                color.a = 1 - alpha;
                GetComponent<UIFilledSprite>().color = color;
            }
        }
        else
        {
            slider += Time.deltaTime * Rate;
            GetComponent<UIFilledSprite>().fillAmount = slider;
        }
	}
}
