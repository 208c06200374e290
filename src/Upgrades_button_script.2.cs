/*
 * Opens the level-up menu from a side panel. OnPress starts sliding the panel out, toggles the
 * LevelUpSlideIn components, swaps the hide and show buttons and leaves MoveToMenu set. Update
 * then waits for the slider's hasSlidOut before setting GoToLevelUp. Do performs the same steps at
 * once, without waiting.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class Upgrades_button_script : MonoBehaviour {

	//Upgrade/Settings Side Panel Script
    public Transform OtherTransform;
	public Transform linkedTransform; // Will be the panel that is being slide on and off the screen
	public Transform HideButtonTransform;
	public Transform ShowButtonTransform;
	public bool MoveToMenu;
    public bool doesMoveToMenu;
    public GameObject DisableOther;
	void Update () {
        // hasSlidOut only turns true for a slider not marked in game.
        if ((linkedTransform).GetComponent<UIPanelSlider>().hasSlidOut && MoveToMenu) {
            
			MoveToMenu = false;

            (linkedTransform).GetComponent<UIPanelSlider>().GoToLevelUp = true;
			(Camera.main).GetComponent<LevelUpSlideIn>().Toggle(true);
		}
	}

	public void OnPress (bool isDown){
		// isDown is not checked, so the same work runs whatever value the press callback carries.
		MoveToMenu = true;
		(linkedTransform).GetComponent<UIPanelSlider> ().isIn = false;
		(Camera.main).GetComponent<LevelUpSlideIn> ().Toggle (true);
        (OtherTransform).GetComponent<LevelUpSlideIn>().Toggle(true);
		(HideButtonTransform).gameObject.SetActive (false);
		(ShowButtonTransform).gameObject.SetActive (true);
	}
    public void Do()
    {
		MoveToMenu = false;
		(linkedTransform).GetComponent<UIPanelSlider> ().isIn = false;
		(Camera.main).GetComponent<LevelUpSlideIn> ().Toggle (true);
        (OtherTransform).GetComponent<LevelUpSlideIn>().Toggle(true);
		(HideButtonTransform).gameObject.SetActive (false);
		(ShowButtonTransform).gameObject.SetActive (true);
		(linkedTransform).GetComponent<UIPanelSlider> ().GoToLevelUp = true;
		(Camera.main).GetComponent<LevelUpSlideIn> ().Toggle (true);
    }
}
