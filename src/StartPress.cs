using UnityEngine;
using System;

/// <summary>
/// Starts a game from the start button. A press saves the player stats and plays the start sound on
/// this object. FinishSuccessful then plays the lightning and start sounds on the global reference
/// object, shows PanelToActivate and DisableOther, and flags the loading icon to deactivate.
/// Finally it calls GRO.StartGame and deactivates this button's root hierarchy. Each frame, the
/// button's UIImageButton is disabled while LIS.activatedWithSprite is set.
/// </summary>
public class StartPress : MonoBehaviour {

    public GameObject PanelToActivate;

    public GlobalReferenceobject GRO;

    public GameObject DisableOther;

    public LoadingIconScript loadScript;

    public bool DoingSomething;

    public GameObject SelfPanel;

    //popup stuff
    public GameObject PopupDialog;

    public LoadingIconScript LIS;

    public AudioClip StartbuttonClip, LightningClip;

    public void Update()
    {
        GetComponent<UIImageButton>().enabled = !LIS.activatedWithSprite;
    }

    void OnPress(bool isDown)
    {
        try
        {
            Debug.Log(String.Format("StartPress.OnPress isDown={0}, LIS.activatedWithSprite={1}", isDown.ToString(), LIS.activatedWithSprite));
            if (isDown)
            {
                UseCredit();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }


    void UseCredit()
    {
        try
        {
            // If saving throws, the catch logs it and the game does not start.
            GRO.GH.playerInfo.SavePlayerStats();

            // Played before FinishSuccessful deactivates this button's hierarchy.
            GetComponent<AudioSource>().PlayOneShot(StartbuttonClip);

            FinishSuccessful();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    public void StartGame()
    {
        GRO.StartGame();
    }
    void DisplayWindow()
    {
        PopupDialog.SetActive(true);
    }

    public void FinishSuccessful()
    {
        GRO.GetComponent<AudioSource>().PlayOneShot(LightningClip);

        GRO.GetComponent<AudioSource>().PlayOneShot(StartbuttonClip);
        PanelToActivate.SetActive(true);

        loadScript.Deactivate = true;
        DisableOther.SetActive(true);

        StartGame();

        transform.root.gameObject.SetActive(false);
    }
}
