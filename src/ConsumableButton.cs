/*
 * Binds a consumable button to one of the player's utility skills and sets that utility's
 * description at Awake. AssignedSkill picks it: 1 stone skin, 2 super flight, 3 soul double up, 4
 * soul attract. Presses forward that number to the Consumablecontinue on assignedObject as a
 * selection.
 */
using UnityEngine;
public class ConsumableButton : MonoBehaviour {
	public bool isIn;
	public int AssignedSkill;
	public GameObject assignedObject;
	public GameObject Highlight;
	public Transform inObject;
	public Transform outObject;
	public BaseUtility utility;
	public GameObject TextObject;
	public UISprite uiSprite;

	void Awake(){
		
		// Values outside 1 to 4 match no case, so Awake leaves utility as it was.
		switch(AssignedSkill){
		case(1):utility=GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.stoneSkin;
			utility.Description="Take less damage with armored stone skin!";
			break;
		case(2):utility=GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.superFlight;
			utility.Description="Get an invincible head start!";
			break;
		case(3):utility=GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.soulDoubleUp;
			utility.Description="Double the amount of souls you receive!";
			break;
		case(4):
			utility=GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.soulAttract;
			// If soul attract is missing, Awake creates it with the name "Soul Attract" and
			// arguments 50 and 0. Awake then reruns so the new instance gets its description.
			if(utility==null){
				GameObject.FindGameObjectWithTag ("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.soulAttract=new SoulAttract("Soul Attract",50,0);
				Awake();
				return;
			}
			
			utility.Description="Magnetically attract souls!";
			break;
		}
	}
	
	void OnPress(bool isDown){
		if(isDown)
			assignedObject.GetComponent<Consumablecontinue>().SelectItem(AssignedSkill);
	}
}
