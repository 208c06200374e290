using UnityEngine;
using System;

/// <summary>
/// Shows the soul count each frame as "x" followed by the number.
/// </summary>
public class LinkToSoulCount : MonoBehaviour {

    GlobalHolder gh;

    void Start()
    {
        gh = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();
    }

    void Update()
    {
        // Any exception is swallowed, leaving the label with its last text.
        try
        {
            if (gh.playerInfo.playerSkills != null)
            {
                GetComponent<UILabel>().text = "x" + gh.playerInfo.playerSkills.SoulsAcquired.ToString();
            }
        }
        catch (Exception)
        {
        }
    }
    
}
