/*
 * Each time activate is set, increments a counter shown in the UILabel, shakes the object sideways
 * and fades the ColourTween colours out.
 */
using UnityEngine;

public class VibrationTween : MonoBehaviour
{
    public int NumberAt;
    public bool activate;
    public GameObject KillObject;
    private Vector3 Position;
    private float timer;
    private float amount;
    public float magnitude;
    private bool left;
    private float innerTimer;
    private float maxInnerTimer;
    public float fadeTimer;

    private void Start()
    {
    }


    private void Update()
    {
        // activate works as a one-shot trigger and is cleared here. The rest position is recorded
        // at this moment.
        if (activate)
        {
            fadeTimer = 2.0f;
            NumberAt += 1;
            activate = false;
            timer = 1f;
            amount = magnitude;
            Position = transform.position;
        }

        if (amount > 0)
        {
            // The offset shrinks by one unit per second and flips side every frame. For example, a
            // magnitude of 0.5 shakes for half a second.
            amount -= Time.deltaTime;

            left = !left;
            if (left == true)
            {
                transform.position = Position + new Vector3(amount*-1, 0, 0);
            }
            else
            {
                transform.position = Position + new Vector3(amount, 0, 0);
            }
            // Puts the object back exactly at its rest position when the shake ends.
            if (amount <= 0)
            {
                transform.position = Position;
            }
        }
        GetComponent<UILabel>().text = NumberAt.ToString();

        // Alpha is min(fadeTimer, 1): it holds at 1 for the first second, then falls to 0. For
        // example, a fadeTimer of 0.4 gives alpha 0.4.
        if (fadeTimer > 0)
        {
            fadeTimer -= Time.deltaTime;
            float finalAmount = fadeTimer;
            if (finalAmount > 1)
                finalAmount = 1;

            var innerColour = GetComponent<ColourTween>().InnerColour;
            GetComponent<ColourTween>().InnerColour = new Color(innerColour.r, innerColour.g, innerColour.b, finalAmount);
            innerColour = GetComponent<ColourTween>().OuterColour;
            GetComponent<ColourTween>().OuterColour = new Color(innerColour.r, innerColour.g, innerColour.b, finalAmount);
        }
        else
        {

            // Keeps both colours fully transparent once the fade has run out.
            var innerColour1 = GetComponent<ColourTween>().InnerColour;
            GetComponent<ColourTween>().InnerColour = new Color(innerColour1.r, innerColour1.g, innerColour1.b, 0);
            innerColour1 = GetComponent<ColourTween>().OuterColour;
            GetComponent<ColourTween>().OuterColour = new Color(innerColour1.r, innerColour1.g, innerColour1.b, 0);
        }
       
       
    }
}
