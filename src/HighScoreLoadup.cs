using UnityEngine;
using Facebook.Unity;


/// <summary>
/// Waits timerBeforeHighScore seconds, then fills the leaderboard once and disables itself.
/// </summary>
public class HighScoreLoadup : MonoBehaviour {
	private float time;
	public float timerBeforeHighScore;//Allow time for fb to load
	public GameObject LinkedObject;
	public LeaderBoardSelector CalledObject;
	public GameObject[] setObjects;
	public GameObject[] otherObjects;
	public int HighScore;

	// Use this for initialization
	void Start () {
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		time+= Time.deltaTime;
		if( time > timerBeforeHighScore ){
			LinkedObject.SetActive(true);
            // Requires an object tagged GLOBAL that has a BrilevanBookConnector.
            BrilevanBookConnector tmpGD = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>();
            if(FB.IsLoggedIn)
                CalledObject.isHighScore = true;//Temp flag for update top card
            CalledObject.SetupLeaderBoard(tmpGD.TopHighSchore,tmpGD.me);
            
			// Login state picks the group to show: setObjects when logged in, otherObjects when
			// not.
			if(FB.IsLoggedIn){
				for(int i = 0; i < setObjects.Length; i++){
					setObjects[i].SetActive(true);
				}
            }else{
				for(int i = 0; i < otherObjects.Length; i++){
					otherObjects[i].SetActive(true);
				}
			}
			// Start runs only once, so time is not reset; if re-enabled, this fires again on the
			// next frame.
			this.gameObject.SetActive(false);
		}
	}//update
}//HighScoreLoadup
