using UnityEngine;

/// <summary>
/// Slides an object between its starting position and a point offset along y, driven by slideIn.
/// The offset is 7 for the main panel, -20 for the main camera and 5.2 otherwise. Toggle zeroes
/// ratioMult so MoveTowards speed ramps up again, and an AttachedLink receives this slideIn as its
/// isIn and shares ratioMult. Panels switch to Lerp easing within 1.1 units, while the camera only
/// uses faster MoveTowards. StartButton and InsertCoinButton hide while sliding in and return once
/// the panel rests at its start.
/// </summary>
public class LevelUpSlideIn : MonoBehaviour {

    public bool isIn;
    public bool slideIn;
    Vector3 slideInPos, slideOutPos, startPos;
    public Transform AttachedLink;
    public bool IsMainCam;
    public bool IsMainPanel;
    public float ratioMult;
    public Transform StartButton, InsertCoinButton;

    void Start()
    {
        startPos = transform.position;
        slideOutPos = transform.position;

        float offset;
        // IsMainPanel is checked first, so an object flagged as both panel and camera gets the
        // offset of 7.
        if (IsMainPanel)
            offset = 7f;
        else if (IsMainCam)
            offset = -20f;
        else
            offset = 5.2f;

        slideInPos = new Vector3(transform.position.x, transform.position.y + offset, transform.position.z);
    }

    public void Toggle(bool value)
    {
        ratioMult = 0;
        slideIn = value;
    }

    void FixedUpdate()
    {
        //keeps the linked panel in step with this one
        if (AttachedLink != null)
        {
            LevelUpSlideIn link = AttachedLink.GetComponent<LevelUpSlideIn>();
            link.isIn = slideIn;
            link.ratioMult = ratioMult;
        }

        //eases the movement speed up to full
        if (ratioMult < 1)
            ratioMult += 0.1f * Time.deltaTime;
        else if (ratioMult > 1)
            ratioMult = 1;

        // This is false only for an object flagged as camera but not as panel.
        bool movesAsPanel = !IsMainCam || IsMainPanel;

        if (slideIn)
        {
            isIn = false;
            if (StartButton != null)
            {
                StartButton.gameObject.SetActive(false);
                InsertCoinButton.gameObject.SetActive(false);
            }

            if (movesAsPanel)
            {
                if (Vector3.Distance(transform.position, slideInPos) < 1.1f)
                    transform.position = Vector3.Lerp(transform.position, slideInPos, Time.deltaTime * 1.5f);
                else
                    transform.position = Vector3.MoveTowards(transform.position, slideInPos, Time.deltaTime * 2f * ratioMult);
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, slideInPos, Time.deltaTime * 10f * ratioMult);
            }
        }
        else if (movesAsPanel)
        {
            isIn = Vector3.Distance(transform.position, slideOutPos) < 0.1f;
            // The activeSelf check re-shows the buttons once, on the first step the panel is back
            // within 0.1 of its start.
            if (isIn && StartButton != null && !StartButton.gameObject.activeSelf)
            {
                StartButton.gameObject.SetActive(true);
                InsertCoinButton.gameObject.SetActive(true);
            }

            if (Vector3.Distance(transform.position, slideOutPos) < 1.1f)
                transform.position = Vector3.Lerp(transform.position, slideOutPos, Time.deltaTime * 1.5f);
            else
                transform.position = Vector3.MoveTowards(transform.position, slideOutPos, Time.deltaTime * 1.5f * ratioMult);
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, slideOutPos, Time.deltaTime * 6f * ratioMult);
        }
    }
}
