/*
 * On start, switches merch off through AdManager and activates fadeInObj.
 */
using UnityEngine;

public class HideMerchPanel : MonoBehaviour {
    public GameObject fadeInObj;
	// Use this for initialization
	void Start () {
        AdManager._adManager.MerchOff();
        
        fadeInObj.SetActive(true);
	}
}
