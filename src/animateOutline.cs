/*
 * Pulses the alpha of the material's _OutlineColor up and down each frame.
 */
using UnityEngine;

public class animateOutline : MonoBehaviour
{
    public bool goUp;

    public Color Col = Color.green;
    private float cur;

    private void Update()
    {
        if (goUp)
        {
            cur += Time.deltaTime;
        }
        else
        {
            cur -= Time.deltaTime;
        }

        // Alpha moves one unit per second between about 0 and 0.8, so one full cycle takes about
        // 1.6 seconds.
        if (cur > 0.8f)
        {
            goUp = false;
        }
        else if (cur <= 0)
        {
            goUp = true;
        }


        Col = new Color(Col.r, Col.g, Col.b, cur);
        GetComponent<Renderer>().material.SetColor("_OutlineColor", Col);
    }
}
