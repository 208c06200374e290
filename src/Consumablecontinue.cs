/*
 * Drives the consumable selection panel and its confirm button. ConsumableButton presses call
 * SelectItem, which highlights the chosen button, stores its utility and shows its description.
 * Selecting the current item again, or 0, clears the selection. Pressing this object buys the
 * stored utility with coins, or skips when nothing is selected. Both paths re-enable the game
 * scripts held by the global reference object and close the panel; only a purchase also restores
 * the time scale.
 */
using UnityEngine;
using System;

public class Consumablecontinue : MonoBehaviour {
	
	/// <summary>
	/// A 1-based index into gameObjects, or -1 for none. It holds 0 until Start runs.
	/// </summary>
	public int selectedItem;
	
	public GameObject[] gameObjects;
	
	/// <summary>
	/// The selected button's utility. While it is null, a press skips buying.
	/// </summary>
	private BaseUtility utility;
	
	public ConsumablePane WindowObject;
	private GameObject Clouds;
	private GameObject player;
	private GameObject Background;
	private GameObject backgroundBuildings;
	
	public GlobalReferenceobject GRO;
	public PurchasableItem Doublesouls;
	public PurchasableItem Stoneskin;
	public PurchasableItem Boost;
	public PurchasableItem Attractsouls;
	public LoadingIconScript LoadingIcon;
	public GameObject DisableWindow;
	public GameObject DisableIcon;
	public GameObject PanelToEnable;
	// Use this for initialization
	void Start () {
		// Found by tag, replacing any value set in the inspector.
		GRO =GameObject.FindGameObjectWithTag ("GlobalReferenceObject").GetComponent<GlobalReferenceobject>();
		for(int a =0;a<gameObjects.Length;a++){
			gameObjects[a].GetComponent<ConsumableButton>().isIn=true;
		}
		WindowObject.DisableAll ();
		// With at least one button, -1 turns off every highlight and sets selectedItem to -1,
		// because no index equals -2.
		SelectItem (-1);
	}
	
	public void SelectItem(int item){
		
		// A new item other than 0 is selected; the current item or 0 takes the else branch, so a
		// second press on a button toggles it off. Example: selecting 3 highlights gameObjects[2]
		// and stores its utility.
		if(item!=0 && selectedItem!=item){
			for(int a =0;a<gameObjects.Length;a++){
				if(gameObjects[a].GetComponent<ConsumableButton>().Highlight!=null){
					if(item-1==a){
						
						utility=gameObjects[a].GetComponent<ConsumableButton>().utility;
						gameObjects[a].GetComponent<ConsumableButton>().Highlight.SetActive(true);
					}
					else{
						gameObjects[a].GetComponent<ConsumableButton>().Highlight.SetActive(false);
					}
				}else{
					// Buttons without a highlight can still be selected; only their utility is
					// stored.
					if(item-1==a){
						
						utility=gameObjects[a].GetComponent<ConsumableButton>().utility;
						
					}
				}
				// Set inside the loop, so selectedItem does not change when gameObjects is empty.
				selectedItem=item;
			}
		}
		else{
			if(selectedItem!=-1){
				utility=null;
				selectedItem=-1;
			}
		}
		// The pane shows the stored utility's description and the display object at index
		// selectedItem minus 1.
		if(selectedItem!=-1){
			WindowObject.text.gameObject.transform.gameObject.SetActive(true);
			WindowObject.SetInfo(utility.Description,selectedItem);
		}
		else{
			WindowObject.text.gameObject.transform.gameObject.SetActive(false);
			WindowObject.DisableAll();
		}
	}
	
	void SwitchBasedOnPurchase(BaseUtility utility){
		GRO =GameObject.FindGameObjectWithTag ("GlobalReferenceObject").GetComponent<GlobalReferenceobject>();
		Debug.Log (GRO.GH.playerInfo.Coins);
		// Coins must be strictly greater than the cost. Example: 100 coins against a cost of 100
		// opens PanelToEnable instead of buying.
		if(GRO.GH.playerInfo.Coins>utility.Cost){
			Debug.Log ("Had Enough Coins");
			bool found = false;
			// Checks the utility's name against four fixed names. A name outside them deducts
			// nothing and skips the resume steps below.
			if(utility.name=="Super Flight"){
				Debug.Log (utility.name+"Was Purchased");
				found = true;
				GRO.GH.playerInfo.Coins-=utility.Cost;
				GRO.GH.playerInfo.playerSkills.superFlight.Activated=true;
			}
			if(utility.name=="Soul Double Up"){
				Debug.Log (utility.name+"Was Purchased");
				found = true;
				GRO.GH.playerInfo.Coins-=utility.Cost;
				GRO.GH.playerInfo.playerSkills.soulDoubleUp.Activated=true;
			}
			if(utility.name=="Stone Skin"){
				Debug.Log (utility.name+"Was Purchased");
				found = true;
				GRO.GH.playerInfo.Coins-=utility.Cost;
				GRO.GH.playerInfo.playerSkills.stoneSkin.Activated=true;
			}
			if(utility.name=="Soul Attract"){
				Debug.Log (utility.name+"Was Purchased");
				found = true;
				GRO.GH.playerInfo.Coins-=utility.Cost;
				GRO.GH.playerInfo.playerSkills.soulAttract.Activated=true;
			}
			if(found){
				// Restores normal time before re-enabling the scene scripts.
				Time.timeScale=1;
				LoadingIcon.Deactivate=true;
				if(utility!=null)
					utility.Activated=true;
				GRO.cloudsBackMovement.enabled=true;
				GRO.cloudsSkyScript.enabled=true;
				GRO.cs.enabled=true;
				
				GRO.CollectorGUI.enabled=true;
				GRO.GuiScript.enabled=true;
				GRO.backgroundBackMovement.enabled=true;
				GRO.backgroundSkyScript.enabled=true;
				GRO.BackgroundBuildingScripts.enabled=true;
				GRO.playerTextSwapper.checkDamageAbility();
				GRO.CinematicAction.enabled=true;
				GRO.psh.enabled=true;
				GRO.playerForwardDetection.enabled=true;
				// FindGameObjectWithTag returns null when no active object has the tag, making
				// SetActive throw. The catch logs that and clears the loading icon.
				try{
					GameObject.FindGameObjectWithTag ("ConsumablePanel").SetActive(false);
				}catch(Exception ey){
					Debug.Log (ey);
					LoadingIcon.Deactivate=true;
				}
			}
		}
		else{
			PanelToEnable.SetActive(true);
			LoadingIcon.Deactivate=true;
		}
	}
	void OnPress(bool isDown){
		if(isDown){
			// With no selection, the press closes the panel and re-enables the same scripts,
			// leaving the time scale unchanged.
			if(utility!=null){
				LoadingIcon.Activate=true;
				Debug.Log ("Getting: "+utility.name);
				SwitchBasedOnPurchase(utility);
			}else{
				Debug.Log ("Ignore");
				GameObject.FindGameObjectWithTag ("ConsumablePanel").SetActive(false);
				GRO.cloudsBackMovement.enabled=true;
				GRO.cloudsSkyScript.enabled=true;
				GRO.cs.enabled=true;
				
				GRO.CollectorGUI.enabled=true;
				GRO.GuiScript.enabled=true;
				GRO.backgroundBackMovement.enabled=true;
				GRO.backgroundSkyScript.enabled=true;
				GRO.BackgroundBuildingScripts.enabled=true;
				GRO.playerTextSwapper.checkDamageAbility();
				GRO.CinematicAction.enabled=true;
				GRO.psh.enabled=true;
				GRO.playerForwardDetection.enabled=true;
				LoadingIcon.Deactivate=true;
			}
				
		}
	}
	
}
