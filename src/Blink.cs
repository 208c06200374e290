using UnityEngine;

public class Blink : MonoBehaviour {
	float Timer;
	bool act =true;
	// Update is called once per frame
	void Update () {
		// Toggles label visibility every 0.1 s, giving a blink of about 5 Hz.
		Timer -= Time.deltaTime;
		if (Timer <=0)
		{
			Timer = 0.1f;
			act =!act;
		}
		
		GetComponent<UILabel>().enabled = act;
	}
}
