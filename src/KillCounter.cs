/*
 * Drives a kill-streak popup from two one-shot flags that Update clears as soon as it reads them.
 * Increment starts the counter's vibration and shows the hit object. Finished checks the counter's
 * NumberAt and either sends the popup toward outPos with a rank word or clears the streak. Each
 * frame the object moves 0.1 units toward outPos while In is set, and toward inPos otherwise.
 */
using UnityEngine;

public class KillCounter : MonoBehaviour {

    public GameObject killCounterObject;
    public GameObject wordDisplayObject;
    public GameObject hitObject;
    public GameObject inPos;
    public GameObject outPos;
    public bool Finished;
    /// <summary>
    /// True while the popup should travel to, and wait at, outPos.
    /// </summary>
    bool In;
    bool Showing;
    float Timer;
    public bool Increment;
	void Update ()
    {
        if (Increment)
        {
            Increment = false;
            // Each new kill restarts the display hold at outPos.
            Timer = 0;
            killCounterObject.GetComponent<VibrationTween>().activate = true;
            hitObject.SetActive(true);
        }
        if (Finished)
        {
            killCounterObject.GetComponent<VibrationTween>().fadeTimer = 2;
            Finished = false;
            // Streaks of 3 or fewer are cleared without a word. For example, NumberAt 7 fails the
            // 20, 15 and 10 tests but passes 5, so it shows the fourth word.
            if (killCounterObject.GetComponent<VibrationTween>().NumberAt > 3)
            {
                
                In = true;
                if (killCounterObject.GetComponent<VibrationTween>().NumberAt >= 20)
                {
                    wordDisplayObject.GetComponent<UILabel>().text = "RAMPAGE!";
                    killCounterObject.GetComponent<VibrationTween>().fadeTimer = 2;
                }
                else if (killCounterObject.GetComponent<VibrationTween>().NumberAt >= 15)
                {
                    wordDisplayObject.GetComponent<UILabel>().text = "Unbelievable!";
                }
                else if(killCounterObject.GetComponent<VibrationTween>().NumberAt >= 10)
                {
                    wordDisplayObject.GetComponent<UILabel>().text = "Fantastic!";
                }
                else if (killCounterObject.GetComponent<VibrationTween>().NumberAt >= 5)
                {
                    wordDisplayObject.GetComponent<UILabel>().text = "Bloody Mess!";
                }
                else
                {
                    wordDisplayObject.GetComponent<UILabel>().text = "Gorbo!";
                }
            }
            else
            {
                killCounterObject.GetComponent<VibrationTween>().NumberAt = 0;
                hitObject.SetActive(false);
            }
        }
        if(In)
        {
           // Being within 0.01 units counts as arrived, and the hold timer only advances there.
           if(Vector3.Distance(transform.position,outPos.transform.position)<0.01)
            {
                Timer += Time.deltaTime;
                // After more than 3 seconds at outPos, the object snaps onto it, the count resets
                // and the hit object hides.
                if(Timer>3)
                {
                    Timer = 0;
                    In = false;
                    transform.position = outPos.transform.position;
                    killCounterObject.GetComponent<VibrationTween>().NumberAt = 0;
                    hitObject.SetActive(false);
                }
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position,outPos.transform.position,0.1f);
            }
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, inPos.transform.position, 0.1f);
        }
    }
}
