/*
 * Holds achievement setups for three platform services and lets the editor copy one setup to the
 * others. The data classes describe achievement tiers and, for each achievement, how many steps
 * make 100 percent. SocialServices runs in edit mode, so its copy flags take effect while editing
 * the scene.
 */
using UnityEngine;
using System;
[Serializable]
public class SocialServicesAchievementTier
{
    public string _Name;
    public SocialServicesAchievementData[] _dataInTeir;
}
[Serializable]
public class SocialServicesAchievementData
{
    public string _iD;
    /// <summary>
    /// Not serialized; PercentageToIncrement works it out from _amountRequired instead.
    /// </summary>
    float percentageToIncrement;
    public int _amountRequired = 1;  // per 100%

    public string ID
    {
        get
        {
            return _iD;
        }
        set
        {
            _iD = value;
        }
    }

    public int AmountRequiredToUnlock
    {
        get
        {
            return _amountRequired;
        }
        set
        {
            percentageToIncrement = 1.0f / value;
            _amountRequired = value;
        }
    }

    /// <summary>
    /// Worked out from _amountRequired on each read: 4 gives 0.25 per step. A value of 0 gives
    /// positive infinity, because float division does not throw.
    /// </summary>
    public float PercentageToIncrement
    {
        get
        {
            return 1.0f / ((float)_amountRequired);
        }
    }
}

[ExecuteInEditMode]
public class SocialServices : MonoBehaviour
{
    public SocialServicesAchievements _iOSGameCenter;
    public SocialServicesAchievements _GoogleGames;
    public SocialServicesAchievements _AmazonGameCircle;
    public bool CopyGameCenterToAll;
    public bool CopyGoogleGamesToAll;
    public bool CopyAmazonToAll;
    public bool EnableCopy;
    public SocialServicesAchievements GameCenter_iOS
    {
        get
        {
            return _iOSGameCenter;
        }
        set
        {
            _iOSGameCenter = value;
        }
    }

    public SocialServicesAchievements GoogleGames
    {
        get
        {
            return _GoogleGames;
        }
        set
        {
            _GoogleGames = value;
        }
    }

    public SocialServicesAchievements AmazonGameCircle
    {
        get
        {
            return _AmazonGameCircle;
        }
        set
        {
            _AmazonGameCircle = value;
        }
    }

    public void Update()
    {
        // Each copy flag is one-shot and is cleared when handled. The blocks run in order, so when
        // several flags are set the earlier one wins. With the GameCenter and Amazon flags both
        // set, the Amazon block copies a value that already came from GameCenter.
        if(EnableCopy)
        {
            if (CopyGameCenterToAll)
            {
                CopyGameCenterToAll = false;
                _GoogleGames = _iOSGameCenter;
                _AmazonGameCircle = _iOSGameCenter;
            }
            if (CopyGoogleGamesToAll)
            {
                CopyGoogleGamesToAll = false;

                _iOSGameCenter = _GoogleGames;
                _AmazonGameCircle = _GoogleGames;
            }

            if (CopyAmazonToAll)
            {
                CopyAmazonToAll = false;
                _iOSGameCenter = _AmazonGameCircle;
                _GoogleGames = _AmazonGameCircle;
            }
        }
    }
}
