/*
 * Copies the player's score into this object's label every frame.
 */
using UnityEngine;

public class LinkToCurrentScore : MonoBehaviour {


    public PlayerStatHolder PSH;
	void Update ()
    {
        GetComponent<UILabel>().text = PSH.playerScore.ToString();
	}
}
