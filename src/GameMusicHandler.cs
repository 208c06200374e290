/*
 * Mutes musicObject every frame while gameMusicSwitch is false, as Awake sets it, and unmutes once
 * the switch is true.
 */
using UnityEngine;

public class GameMusicHandler : MonoBehaviour {

	public mutemusic musicObject;
	public bool gameMusicSwitch = true;
	
	void Start() {

	}

	void Awake()
	{
		gameMusicSwitch = false;
	}

	void Update()
	{
		if(!gameMusicSwitch)
		{						
			musicObject.MusicMuteOn();
		}
		else
		{
			musicObject.MusicMuteOff();
		}
	}
}
