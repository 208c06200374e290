/*
 * Shows a description and exactly one display object for a consumable selection, or hides all
 * display objects.
 */
using UnityEngine;

public class ConsumablePane : MonoBehaviour {
	public UILabel text;
	public GameObject[] displayObjects;
	public void SetInfo(string text, int selectedID){
		this.text.text=text;
		for(int a =0;a<displayObjects.Length;a++){
			
			// IDs are 1-based: selectedID 2 shows displayObjects[1]. An ID out of range shows
			// none.
			if(a==selectedID-1){
				displayObjects[a].SetActive(true);
			}else{
				displayObjects[a].SetActive(false);
			}
		}
	}
	public void DisableAll(){
		for(int a =0;a<displayObjects.Length;a++){
			displayObjects[a].SetActive(false);
		}
	}
}
