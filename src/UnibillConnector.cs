/*
 * Applies the results of in-app purchases to the player's state. Purchase callbacks arrive from
 * UnibillItemHolder, and OnPurchaseComplete takes Unity Purchasing products. Coin packs add coins
 * and save the player's stats. unlock_all unlocks a set of achievements, marks every listed skill
 * as known, refreshes the skill button grid and shows UpgradedObject. AttemptPurchase pauses the
 * game with Time.timeScale 0. onPurchased, onCancelled and onFailed set it back to 1 and hide the
 * loading icon, so a purchase that gets no callback leaves the game paused.
 */
using System;
using Unibill;
using UnityEngine;
using UnityEngine.Purchasing;

public class UnibillConnector : MonoBehaviour
{
    public Consumablecontinue ConsumableContinue;
    public ContinueYes contYes;
    private GUIContent[] comboBoxList;
    private GUIStyle listStyle;
    private int selectedItemIndex;
    private PurchasableItem[] items;
    public PurchasableItem SmallCoins;
    public PurchasableItem MediumCoins;
    public PurchasableItem LargeCoins;
    public PurchasableItem MassiveCoins;
    public PurchasableItem UnlockAll;
    public GlobalReferenceobject GRO;
    public SkillButtonGrid skillbuttongrid;
    public GameObject UpgradedObject;
	/// <summary>
	/// Set to true when UnibillItemHolder calls onBillerReady.
	/// </summary>
	public bool isReady;

    public void Start()
    {
        
        // A missing UNIBILLITEMS object or holder component throws here and is only logged. If
        // SmallCoinPack is null, reading its Id throws before any of the five fields are copied.
        try
        {
            var itemholder=GameObject.FindGameObjectWithTag("UNIBILLITEMS").GetComponent<UnibillItemHolder>();
            Debug.Log(itemholder.SmallCoinPack.Id + "SECOND");
            SmallCoins = itemholder.SmallCoinPack;
            MediumCoins = itemholder.MediumCoinPack;
            LargeCoins =  itemholder.LargeCoinPack;
            MassiveCoins = itemholder.MassiveCoinPack;
            UnlockAll = itemholder.UnlockAll; 
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// Logs every entry in Unibiller.Errors; an empty array logs nothing.
    /// </summary>
    void CheckErrors()
    {
        if (Unibiller.Errors.Length > 0)
        {
            for (int i = 0; i < Unibiller.Errors.Length; i++)
            {
                Debug.Log(Unibiller.Errors[i].ToString());
            }
        }
        else
        {
        }
    }

    /// <summary>
    /// Called from UnibillItemHolder.Start, not from the library's own ready event.
    /// </summary>
    public void onBillerReady(UnibillItemHolder s)
	{
		isReady=true;
        CheckErrors();
    }

    /// <summary>
    /// A count above zero sends UnlockAll through AttemptPurchase. With a non-consumable count of
    /// exactly 1, that grants the unlock again without starting a new purchase.
    /// </summary>
    public void onTransactionsRestored(bool success,UnibillItemHolder s)
    {
        Debug.Log("Transactions restored.");
        if(Unibiller.GetPurchaseCount(UnlockAll.Id)>0) AttemptPurchase(UnlockAll);
    }

    /// <summary>
    /// Any completed purchase turns ads off before the item is granted. The timeScale and loading
    /// icon are reset before the grant, so an exception during the grant still leaves the game
    /// running.
    /// </summary>
    public void onPurchased(PurchasableItem item)
    {
        Debug.Log("onPurchased called.");
        GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
        GRO.GH.playerInfo.playerSkills.HasAds = false;
        Time.timeScale = 1f;
        Debug.Log("SUCCESS");
        GameObject.FindGameObjectWithTag("LoadingIcon").GetComponent<LoadingIconScript>().Deactivate = true;
        try
        {
            SwitchBasedOnPurchase(item);
        }
        catch (Exception e)
        {
            Debug.Log(e);
            Debug.Log("Exception Caught!");
        }
        
    }

    public void SwitchBasedOnPurchase(PurchasableItem item)
    {
        Debug.Log(String.Format(
            "SwitchBasedOnPurchase item.GetHashCode={0}, Time.frameCount={1}, Time.realtimeSinceStartup={2}, item.receipt={3}",
            item.GetHashCode(),
            Time.frameCount,
            Time.realtimeSinceStartup,
            item.receipt));
        // Ids are matched exactly, and an unknown id grants nothing. For example, medium_coin_pack
        // with 500 coins gives 3500 and saves the stats.
        if (item.Id.Equals("small_coin_pack"))
        {
            GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
            GRO.GH.playerInfo.Coins += 1200;
            GRO.GH.playerInfo.SavePlayerStats();
        }
        if (item.Id.Equals("medium_coin_pack"))
        {
            GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
            GRO.GH.playerInfo.Coins += 3000;
            GRO.GH.playerInfo.SavePlayerStats();
        }
        if (item.Id.Equals("large_coin_pack"))
        {
            GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
            GRO.GH.playerInfo.Coins += 10000;
            GRO.GH.playerInfo.SavePlayerStats();
        }
        if (item.Id.Equals("massive_coin_pack"))
        {
            GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
            GRO.GH.playerInfo.Coins += 50000;
            GRO.GH.playerInfo.SavePlayerStats();
        }
        // The skill flags are set on the playerSkills of the GLOBAL-tagged GlobalHolder, reached
        // by a fresh lookup rather than through GRO.
        if (item.Id.Equals("unlock_all"))
        {
            GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);

            GRO.AT.UnlockAchievement(ACHID.ALL_POWERFUL_BEAST_OF_SATAN);
            GRO.AT.UnlockAchievement(ACHID.LEVEL_FOUR);
            GRO.AT.UnlockAchievement(ACHID.LEVEL_THREE);
            GRO.AT.UnlockAchievement(ACHID.ACH_LEVEL_TWO);
            GRO.AT.UnlockAchievement(ACHID.BABY_STEPS);

            var everything = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills;

            everything.fireBreathCombo.knows = true;
            everything.chainAttackx4.knows = true;
            everything.chainAttackx5.knows = true;
            everything.glide.knows = true;
            everything.glideFireBreath.knows = true;
            everything.greenAttack.knows = true;
            everything.orangeAttack.knows = true;
            everything.blueAttack.knows = true;
            everything.wingBlock.knows = true;
            everything.swoopAttack.knows = true;
            everything.superStomp.knows = true;
            skillbuttongrid.UpdateButtons();
            UpgradedObject.SetActive(true);

        }
    }

    /// <summary>
    /// Undoes the pause that AttemptPurchase set and hides the loading icon.
    /// </summary>
    public void onCancelled(PurchasableItem item)
    {
        Time.timeScale = 1f;
        Debug.Log("CANCELLED");
        GameObject.FindGameObjectWithTag("LoadingIcon").GetComponent<LoadingIconScript>().Deactivate = true;
    }
    /// <summary>
    /// Like onCancelled, but it also logs every library error as an error.
    /// </summary>
    public void onFailed(PurchasableItem item)
    {
        Time.timeScale = 1f;
        Debug.Log("FAILED");
        GameObject.FindGameObjectWithTag("LoadingIcon").GetComponent<LoadingIconScript>().Deactivate = true;
        if (Unibiller.Errors.Length > 0)
        {
            for (int i = 0; i < Unibiller.Errors.Length; i++)
            {
                Debug.LogError(Unibiller.Errors[i].ToString());
            }
        }
    }



    /// <summary>
    /// Uses the library's own item for the given Id. The pause set here lasts until a purchase
    /// callback resets it, or until the already-owned branch resets it itself.
    /// </summary>
    public void AttemptPurchase(PurchasableItem item)
    {
        Debug.Log("FUCK YOU");
        PurchasableItem I = Unibiller.GetPurchasableItemById(item.Id);
        Debug.Log("FUCK YOU MORE ASSHOLE");
        Time.timeScale = 0f;

        if (I.PurchaseType == PurchaseType.NonConsumable)
        {
            Debug.Log("Was one of the 3");
            // Only a count of exactly 1 counts as owned; any other count starts a new purchase.
            if (Unibiller.GetPurchaseCount(I) == 1)
            {
                Debug.Log("Already have purchased");
                SwitchBasedOnPurchase(I);
                Time.timeScale = 1f;
            }
            else
            {
                Debug.Log("Purchasing");
                Unibiller.initiatePurchase(I, "");
                Debug.Log("8");
            }
        }
        else
        {
            Debug.Log("Purchasing single");
            Unibiller.initiatePurchase(I, "");
            Debug.Log("9 last");
        }
    }




    /// <summary>
    /// Gives the same grants as SwitchBasedOnPurchase for each product id. Unlike onPurchased, it
    /// leaves timeScale, the ads flag and the loading icon unchanged, and a null product is
    /// ignored.
    /// </summary>
    public void OnPurchaseComplete(Product product)
    {
        if (product != null)
        {
            switch (product.definition.id)
            {
                case "small_coin_pack":
                    GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
                    GRO.GH.playerInfo.Coins += 1200;
                    GRO.GH.playerInfo.SavePlayerStats();
                    break;
                case "medium_coin_pack":
                    GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
                    GRO.GH.playerInfo.Coins += 3000;
                    GRO.GH.playerInfo.SavePlayerStats();
                    break;
                case "large_coin_pack":
                    GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
                    GRO.GH.playerInfo.Coins += 10000;
                    GRO.GH.playerInfo.SavePlayerStats();
                    break;
                case "massive_coin_pack":
                    GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);
                    GRO.GH.playerInfo.Coins += 50000;
                    GRO.GH.playerInfo.SavePlayerStats();
                    break;
                case "unlock_all":
                    GRO.AT.UnlockAchievement(ACHID.THANK_YOU_COME_AGAIN);

                    GRO.AT.UnlockAchievement(ACHID.ALL_POWERFUL_BEAST_OF_SATAN);
                    GRO.AT.UnlockAchievement(ACHID.LEVEL_FOUR);
                    GRO.AT.UnlockAchievement(ACHID.LEVEL_THREE);
                    GRO.AT.UnlockAchievement(ACHID.ACH_LEVEL_TWO);
                    GRO.AT.UnlockAchievement(ACHID.BABY_STEPS);

                    var everything = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills;

                    everything.fireBreathCombo.knows = true;
                    everything.chainAttackx4.knows = true;
                    everything.chainAttackx5.knows = true;
                    everything.glide.knows = true;
                    everything.glideFireBreath.knows = true;
                    everything.greenAttack.knows = true;
                    everything.orangeAttack.knows = true;
                    everything.blueAttack.knows = true;
                    everything.wingBlock.knows = true;
                    everything.swoopAttack.knows = true;
                    everything.superStomp.knows = true;
                    skillbuttongrid.UpdateButtons();
                    UpgradedObject.SetActive(true);
                    break;

            }
        }
    }

    /// <summary>
    /// Logs the product id together with the failure reason.
    /// </summary>
    public void OnPurchaseFailure(Product product, PurchaseFailureReason reason)
    {
        Debug.Log(String.Concat("Purchase of product ", product.definition.id, "failed due to ", reason));
    }
}
