/*
 * Mutes this object's audio source every frame while the first object, or the optional second
 * object, is itself active.
 */
using UnityEngine;

public class MuteBasedOnActiveOther : MonoBehaviour {

    public GameObject otherGameObject;
    public GameObject SecondOtherObject;
	
	void Update ()
    {
        if(SecondOtherObject!=null)
            GetComponent<AudioSource>().mute = (otherGameObject.activeSelf || SecondOtherObject.activeSelf);
        else
            GetComponent<AudioSource>().mute = otherGameObject.activeSelf ;

	}
}
