/*
 * Revives the player on press, for free or for 600 coins, saving stats before the respawn. With
 * too few coins it opens the merchant panel and its backing object.
 */
using UnityEngine;

public class ContinueYes : MonoBehaviour {
	public Respawner Player;
	public GameObject ReviveCountDown;
	public GlobalReferenceobject GRO;
	public bool freeContinue;	
	void OnPress(bool isPressed){
		if(isPressed){

			if(freeContinue){
				GRO.GH.playerInfo.SavePlayerStats();
				OnComplete();
			}
			else{
				// Exactly 600 coins is enough and leaves 0.
				if(GRO.GH.playerInfo.Coins>=600){
					GRO.GH.playerInfo.Coins-=600;
					GRO.GH.playerInfo.SavePlayerStats();
					OnComplete ();
			
				}else{
					if(GRO.merchantPanelMain!=null){
						GRO.merchantPanelMain.SetActive(true);
						GRO.merchantPanelBack.SetActive(true);
					}
					else{
						Debug.LogError("Merchant Panel Object missing.");
					}
				}
			}
		

		}
	}
	/// <summary>
	/// Respawns the player, starts the revive countdown and hides this button's parent.
	/// </summary>
	public void OnComplete(){
		Player.SetUp();
		ReviveCountDown.SetActive(true);
		transform.parent.gameObject.SetActive(false);
	}
}
