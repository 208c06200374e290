/*
 * Keeps game-wide settings and player data: it builds the PlayerInformation, cycles Amazon banner
 * ads on a timer, plays the shared stone and blood sounds through the main camera's CameraScripts,
 * and can skip the main menu on the next physics step. Awake registers this object on
 * BooledObject's GlobalReferenceobject and calls Start at once, so playerInfo is built during
 * Awake.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Security.Cryptography;
using System.Linq.Expressions;
public class GlobalHolder : MonoBehaviour
{
	public static GlobalHolder _GH;
	public GameObject BooledObject;

    [Header("Amazon")]
    public bool USEAMAZONADS;
    public string AmazonAddKey;

	public bool Paused;
	public GameObject MainMenu;
	public GameObject Consumables;
	
	public Texture ProfilePicture;
    public GlobalReferenceobject GRO;

    public PlayerInformation playerInfo;
    public bool createNewPlayer;

    public AudioClip StoneSound;
    public AudioClip BloodSound;

    public Texture X_Button;
    public Texture Y_Button;
    public Texture A_Button;
    public Texture B_Button;
    public Texture LB_Button;
    public Texture RB_Button;
    public Texture D_Pad;
    public Texture Start_Button;
    public Texture Back_Button;
    public string d;
    public float AdTimeout = 5f;

    public bool ForcePc;
    public bool IsOffline;
    public void Start()
    {
        try
        {
            playerInfo = new PlayerInformation(this);
            playerInfo.playerSkills.CheckLevelUp();
        }
        catch (UnityException e)
        {
            Debug.LogError(e);
        }
    }

   

    public void ShowAmazonAd()
    {
        // Banners show only when ads are enabled here and the player's skills still report HasAds.
        if(USEAMAZONADS && playerInfo.playerSkills.HasAds)
        {
         Debug.Log("Showing Ad");
        AdTimeout = 5;
        EasyAmazonAdsManager.bannerTimeout = 5;
        EasyAmazonAdsManager.ShowBanner();
        }

    }

    public void HideAd()
    {
        if (USEAMAZONADS)
        {
            EasyAmazonAdsManager.HideBanner();
        }
    }
    public void PlayStone()
    {
        Camera.main.GetComponent<CameraScripts>().PlayAudio(StoneSound);
    }
    public void PlayBlood()
    {
        Camera.main.GetComponent<CameraScripts>().PlayAudio(BloodSound);
    }

   public bool ForcePlay;
    /// <summary>
    /// AdTimeout counts down from 5; once it falls below -300, about 305 seconds later, it resets
    /// to 5 and the banner is shown again if HasAds still holds.
    /// </summary>
    void Update()
    {
        if (USEAMAZONADS)
        {
            AdTimeout -= 1 * Time.deltaTime;
            if (AdTimeout > 0)
            {
                if (AdTimeout < 0)
                {
                    HideAd();
                }
            }
            else
            {
                if (AdTimeout < -300)
                {
                    AdTimeout = 5;
                    if (playerInfo.playerSkills.HasAds)
                    {
                        ShowAmazonAd();
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        try
        {

            // A pending skip runs once: it stores the computed level, hides the main menu, shows
            // Consumables and clears the flag.
            if (SkipMenu)
            {
                playerInfo.playerSkills.levelAt = playerInfo.playerSkills.LevelAt();
                
                SkipMenu = false;
                MainMenu.SetActive(false);
                Consumables.SetActive(true);
            }
            isPc = false;
        }
        catch( Exception e)
        {
            // On failure the skip flag is set again, so the attempt repeats on the next physics
            // step.
            Debug.LogError(e);
            SkipMenu = true;
        }
    }

    public GlobalHolder instance;
    public bool SkipMenu;
    public bool isPc;
    private bool showing;
    private void Awake()
    {
        // Makes Mono's XmlSerializer use reflection instead of generating code.
        Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        GC.Collect();
        Application.targetFrameRate = 60;
		BooledObject.GetComponent<GlobalReferenceobject>().GH = this;
        BooledObject.GetComponent<GlobalReferenceobject>().GH.Start();
    }

    public MusicSetting m;
}
