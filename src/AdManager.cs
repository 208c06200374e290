using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
public class AdManager : MonoBehaviour {

    public GameObject adButton, adButtonText, adButtonGameOver, merchPanel, merchPanel2, rewardPanel;

	public static AdManager _adManager = null;

    public TweenPosition[] tweenPos;

    public TweenPosition adButtonTweenPos;

    public UIPlaySoundSimple uiPlaySound;

    [SerializeField]
    bool enableTestMode;

    public string placementID;

    public int CoinAmount;

    public float adTimer = 10f;

    public bool allowAd = true;

    [Header("INTERSTITIAL AD DISPLAY CONFIG")]

    [Tooltip("Whether or not to show interstitial ad")]
    public bool showInterstitialAd = true;
    [Tooltip("Show interstitial ad every [how many] games")]
    public int gamesPerInterstitial = 3;
    [Tooltip("How many seconds after game over that interstitial ad is shown")]
    public float showInterstitialDelay = 2f;

    [SerializeField]
    string iOSGameID = "YOUR_IOS_GAME_ID";
    [SerializeField]
    string androidGameID = "YOUR_ANDROID_GAME_ID";


    public bool showsOverlayImmediately = true;
    public bool shouldAnimate = true;


    static int gameCount;

    void OnEnable() {
		GlobalReferenceobject.NewGameEvent += OnNewGameEvent;
	}

    void OnDisable() {
		GlobalReferenceobject.NewGameEvent -= OnNewGameEvent;
	}

    void Start()  {
    }


    void Update()
    {
        FindRefs();
        ButtonStateControl();
    }

    void FindRefs()
    {
        if(merchPanel == null)
        {
            merchPanel = GameObject.Find("Merchant Panel");
        }
        if(merchPanel2 == null)
        {
            merchPanel2 = GameObject.Find("MerchantPanel_UI");
        }
        if(adButton == null)
        {
            adButton = GameObject.Find("WatchAdButton");
            if(adButton == null)
            {
                Debug.LogError("Merchant Panel Ad Button missing reference.");
            }
        }
        if (adButtonTweenPos == null && GameObject.Find("WatchAd_GameOverPanel") != null)
        {
            adButtonTweenPos = GameObject.Find("WatchAd_GameOverPanel").GetComponent<TweenPosition>();
            adButtonTweenPos.enabled = false;
        }
        if(adButtonGameOver == null && adButtonTweenPos != null)
        {
            adButtonGameOver = GameObject.Find("WatchAd_GameOverPanel");
            adButtonGameOver.SetActive(false);
        }
        if(adButtonText == null)
        {
            adButtonText = GameObject.Find("WatchAdImage");
        }
        if(rewardPanel == null)
        {
            rewardPanel = GameObject.Find("GoldRewardPanel");
        }
        if(uiPlaySound == null && rewardPanel != null)
        {
            uiPlaySound = GameObject.Find("GoldRewardPanel").GetComponent<UIPlaySoundSimple>();
        }
        if(tweenPos[0] == null && rewardPanel != null)
        {
            tweenPos = GameObject.Find("GoldRewardPanel").GetComponents<TweenPosition>();
            tweenPos[0].enabled = false;
            tweenPos[1].enabled = false;
            Debug.Log("Tween Positions Found!");
            RewardPanelOff();
        }
    }

    void RewardPanelOff()
    {
        rewardPanel.SetActive(false);
    }

    IEnumerator HideMerchPanel()
    {
        yield return new WaitForSeconds(.1f);
        GlobalReferenceobject._GRO.merchantPanelMain.SetActive(false);
        GlobalReferenceobject._GRO.merchantPanelBack.SetActive(false);
        GlobalReferenceobject._GRO.startBlackImg.SetActive(false);
        
    }


    
    public void MerchOff()
    {
        StartCoroutine(HideMerchPanel());
    }



    void ButtonStateControl()
    {
        // A scene without the watch-ad button has nothing to show or hide.
        if(adButton == null)
        {
            return;
        }
        if(allowAd == false)
        {
            adButton.SetActive(false);
            adButtonText.SetActive(false);
            adButtonGameOver.SetActive(false);
        }
        else if (allowAd == true)
        {
            adButton.SetActive(true);
            adButtonText.SetActive(true);
        }
    }


    void Awake()
	{
		if(_adManager == null)
		{
			DontDestroyOnLoad(gameObject);
			_adManager = this;
			Debug.Log("Not Destroyed");
		}
		else if(_adManager != this)
		{
			Destroy(gameObject);  
			Debug.Log("Destroyed");
		}

        string _gameID;

        #if UNITY_IOS
        _gameID = iOSGameID;
        #elif UNITY_ANDROID
        _gameID = androidGameID;
        #else
        _gameID = null;
        #endif

        if (string.IsNullOrEmpty(_gameID)) {
            Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
            return;
        }

        if (!Advertisement.isSupported) {
            Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
            return;
        }

        if (Advertisement.isInitialized) {
            Debug.Log("Unity Ads is already initialized.");
        } else {
            Debug.Log("Initialize Unity Ads using Game ID " + _gameID + " with Test Mode " + (enableTestMode ? "enabled" : "disabled") + ".");
            Advertisement.Initialize(_gameID, enableTestMode);
        }



    }

    void OnNewGameEvent(GameEvent e) {
        if (e == GameEvent.GameOver) {
            if (showInterstitialAd) {
                gameCount++;
                if (gameCount >= gamesPerInterstitial) {
                    StartCoroutine(ShowInterstitial(showInterstitialDelay));
                    gameCount = 0;                       
                }
            }
        }
    }

    IEnumerator ShowInterstitial(float delay = 0) {
        if (delay > 0) {
            yield return new WaitForSeconds(delay);
        }
        WatchAdInterstitial();
    }

    public void WatchAd()
    {
        StartCoroutine(WaitForAd());
        var options = new ShowOptions
        {
            resultCallback = AdCallbackHandler
        };

        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", options);
            Debug.Log("Show Ad");
        }
        else if(Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", options);
            Debug.Log("Show Interstitial Ad Instead");
        }
    }

    public void WatchAdToContinue()
    {
        StartCoroutine(WaitForAd());
        var options = new ShowOptions
        {
            resultCallback = ContinueCallbackHandler
        };

        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", options);
            Debug.Log("Show Continue Ad");
        }
        else if(Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", options);
            Debug.Log("Show Continue Interstitial Ad Instead");
        }
    }

    public void WatchAdInterstitial()
    {
        StartCoroutine(WaitForAd());

        Advertisement.Show("video");
        Debug.Log("Show Interstitial Ad");
    }

    // A finished continue ad revives the player as a paid continue does.
    void ContinueCallbackHandler(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            FindObjectOfType<ContinueYes>().OnComplete();
        }
    }

    void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                {
                    GlobalReferenceobject._GRO.GH.playerInfo.Coins = GlobalReferenceobject._GRO.GH.playerInfo.Coins + CoinAmount;
                    GlobalReferenceobject._GRO.GH.playerInfo.SavePlayerStats();
                    rewardPanel.SetActive(true);
                    uiPlaySound.PlaySound();
                    tweenPos[0].enabled = true;
                    tweenPos[1].enabled = true;
                    Debug.Log("Ad finished. Rewarding Player..");
                    break;
                }
                
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped. No REWARD");
                break;

            case ShowResult.Failed:
                Debug.Log("Ad Failed. No REWARD");
                break;
        }
    }

    IEnumerator WaitForAd() {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
        AudioListener.pause = true;

        yield return null;

        while(Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
        AudioListener.pause = false;

        allowAd = false;
        GlobalReferenceobject._GRO.merchantPanelMain.SetActive(false);
        GlobalReferenceobject._GRO.merchantPanelBack.SetActive(false);

        StartAdCooldown();
    }  

    IEnumerator AdCoolDown()
    {
       

        yield return new WaitForSeconds(adTimer);

        Debug.Log("Ads Enabled");

        allowAd = true;


        adButton.SetActive(true);
        adButtonText.SetActive(true);
    }

    void StartAdCooldown()
    {

        StartCoroutine(AdCoolDown());
        Debug.Log("Start AD cool down");

        adButton.SetActive(false);
        adButtonText.SetActive(false);
        adButtonGameOver.SetActive(false);
        adButtonTweenPos.enabled = false;
    }

    
}
