/*
 * Runs the end-of-run score tally. Once NUAS.timerLeft has run out, it drains each category in
 * totalKillCounts in turn and adds points to score on every step. Update takes one step per
 * countDownRate seconds, after a pause of TimerBetweenCounts at the start of each category. Skip
 * runs the same steps in a single call. After the last category, ActionsWhenFinished records a
 * high score and swaps the end panels.
 */
using UnityEngine;
using System.Collections.Generic;

//This program is designed to count the number of kills the player has accumulated after death.

public class DeathTally : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject revivePanel;
	public HighScoreLoadup HSL;
	/// <summary>
	/// Counts are used up in place as the tally runs. TallyMultipliers needs an entry for every
	/// category, and tallyStrings must not be longer than this array.
	/// </summary>
	public int[] totalKillCounts = new int[6];
	public List<GameObject> tallyStrings;
	public List<GameObject> WhatToEnableAfterwards;
	public List<GameObject> WhatToDisableAfterwards;
	public GameObject ScoreString;
	public FBHighScoreScripts HighScoreString;
	bool postedHighScore = false;
	public int score;
	/// <summary>
	/// Points added per unit counted, by category. The last category uses this value only for its
	/// final steps of ten or fewer.
	/// </summary>
	public List<int> TallyMultipliers;

	private GlobalHolder globalHolder;

	void Awake()
	{
		globalHolder = GameObject.FindObjectOfType<GlobalHolder> ();
	}

	void Start()
	{
		// The run's kills, souls and hearts go to the achievements once, at the tally.
		GRO.psh.IncrementAchievements();
		// With an ability available, the upgrade sound plays and Update holds the whole tally
		// until NUAS.timerLeft is zero or below.
		if (GRO.GH.playerInfo.playerSkills.CanGetAbility ()) {
			NUAS.PlayAudio();
			NUAS.timerLeft = 4f;
		}
		revivePanel.SetActive (false);
		pausePanel.SetActive (false);
		CurrentAction = 0;
		// The labels show only the starting counts. After this, only ScoreString is refreshed.
		for (int i = 0; i < tallyStrings.Count; i++) {
			tallyStrings [i].GetComponent<UILabel> ().text = totalKillCounts [i].ToString ();
		}
	}

	public GameObject skipObject;
	float ActionTimer = 0;
	public float countDownRate;
	float pauseTimer = 0;
	public float TimerBetweenCounts;
	/// <summary>
	/// Index of the category being counted. Reaching totalKillCounts.Length ends the tally.
	/// </summary>
	int CurrentAction = 0;
	bool posted;

	public NewUpgradesAvailableScript NUAS;

	public GlobalReferenceobject GRO;

	// Update is called once per frame
	void Update () {
		if (NUAS.timerLeft <= 0) {
			// Every category but the last counts one unit per step and adds its multiplier. A
			// category advances only on the step after it reaches zero. For example, 3 kills at
			// multiplier 5 give 15 points over three steps, plus one more step to advance.
			if (CurrentAction < totalKillCounts.Length - 1)
			{
				if(pauseTimer > TimerBetweenCounts)
				{
					ActionTimer += Time.deltaTime;
					if (ActionTimer > countDownRate)
					{
						ActionTimer = 0;
						if(totalKillCounts[CurrentAction] <= 0)
						{
							playCountdownSetFinishedSound();
							CurrentAction++;
							pauseTimer = 0;
							if(CurrentAction == totalKillCounts.Length)
							{
								playFinishedCountdownSound();
							}
						}
						else
						{
							playCountdownSound();
							score += TallyMultipliers[CurrentAction];
							totalKillCounts[CurrentAction] -= 1;
						}
						
					}
				}
				else
				{
					pauseTimer += Time.deltaTime;
				}
			}
			else if (CurrentAction < totalKillCounts.Length)
			{
				if(pauseTimer > TimerBetweenCounts)
				{
					ActionTimer += Time.deltaTime;
					if (ActionTimer > countDownRate)
					{
						ActionTimer = 0;
						if(totalKillCounts[CurrentAction] <= 0)
						{
							playCountdownSetFinishedSound();
							CurrentAction++;
							pauseTimer = 0;
							if(CurrentAction == totalKillCounts.Length)
							{
								playFinishedCountdownSound();
							}
						}
						else
						{
							playCountdownSound();
							// The last category drains by the largest chunk it exceeds and adds
							// the chunk itself. For example, 1234 goes to 234, 134, 34, 24, 14 and
							// 4, then takes four single steps, each adding the multiplier.
							if(totalKillCounts[CurrentAction] > 10000)
							{
								score += 10000;
								totalKillCounts[CurrentAction] -= 10000;
							}
							else if(totalKillCounts[CurrentAction] > 1000)
							{
								score += 1000;
								totalKillCounts[CurrentAction] -= 1000;
							}
							else if(totalKillCounts[CurrentAction] > 100)
							{
								score += 100;
								totalKillCounts[CurrentAction] -= 100;
							}
							else if(totalKillCounts[CurrentAction] > 10)
							{
								score += 10;
								totalKillCounts[CurrentAction] -= 10;
							}
							else
							{
								score += TallyMultipliers[CurrentAction];
								totalKillCounts[CurrentAction] -= 1;
							}
						}
						
					}
				}
				else
				{
					pauseTimer += Time.deltaTime;
				}
			}
			else
			{
				// This branch is reached every frame once the tally ends, so ActionsWhenFinished
				// is called repeatedly.
				ActionsWhenFinished();
			}
			UpdateGUI ();
		}
		
	}

	/// <summary>
	/// Finishes the tally within this call by looping the same steps as Update. pauseTimer and
	/// ActionTimer grow by this frame's deltaTime on each pass, and ActionTimer is never reset
	/// here, so once it passes countDownRate every pass takes a step. Skip does not wait for NUAS,
	/// and the finishing work is left to Update.
	/// </summary>
	public void Skip()
	{
		while(CurrentAction < totalKillCounts.Length)
		{
			if(CurrentAction < totalKillCounts.Length - 1)
			{
				if(pauseTimer > TimerBetweenCounts)
				{
					ActionTimer += Time.deltaTime;
					if (ActionTimer > countDownRate)
					{
						if(totalKillCounts[CurrentAction] <= 0)
						{
							playCountdownSetFinishedSound();
							CurrentAction++;
							pauseTimer = 0;
							if(CurrentAction == totalKillCounts.Length)
							{
								playFinishedCountdownSound();
							}
						}
						else
						{
							playCountdownSound();
							score += TallyMultipliers[CurrentAction];
							totalKillCounts[CurrentAction] -= 1;
						}
						
					}
				}
				else
				{
					pauseTimer += Time.deltaTime;
				}
			}
			else if (CurrentAction < totalKillCounts.Length)
			{
				if(pauseTimer > TimerBetweenCounts)
				{
					ActionTimer += Time.deltaTime;
					if (ActionTimer > countDownRate)
					{
						if(totalKillCounts[CurrentAction] <= 0)
						{
							playCountdownSetFinishedSound();
							CurrentAction++;
							pauseTimer = 0;
							if(CurrentAction == totalKillCounts.Length)
							{
								playFinishedCountdownSound();
							}
						}
						else
						{
							playCountdownSound();
							if(totalKillCounts[CurrentAction] > 10000)
							{
								score += 10000;
								totalKillCounts[CurrentAction] -= 10000;
							}
							else if(totalKillCounts[CurrentAction] > 1000)
							{
								score += 1000;
								totalKillCounts[CurrentAction] -= 1000;
							}
							else if(totalKillCounts[CurrentAction] > 100)
							{
								score += 100;
								totalKillCounts[CurrentAction] -= 100;
							}
							else if(totalKillCounts[CurrentAction] > 10)
							{
								score += 10;
								totalKillCounts[CurrentAction] -= 10;
							}
							else
							{
								// As in Update, the final steps add the category multiplier.
								score += TallyMultipliers[CurrentAction];
								totalKillCounts[CurrentAction] -= 1;
							}
						}
						
					}
				}
				else
				{
					pauseTimer += Time.deltaTime;
				}
			}
			else if(!posted)
			{
				if (Facebook.Unity.FB.IsLoggedIn && !Application.isEditor)
				{
					GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().PostScore(this.score);
					posted = true;
				}
				else
				{
					posted = true;
				}
			}
			else
			{
				ActionsWhenFinished();
			}
		}
	}

	void UpdateGUI()
	{
		this.ScoreString.GetComponent<UILabel>().text = this.score.ToString();
	}

	/// <summary>
	/// Saves player stats, plays the blood effect and reloads the scene that is currently loaded.
	/// </summary>
	void GoToMainManu()
	{
		GameObject.Find("GlobalVariable").GetComponent<GlobalHolder>().playerInfo.SavePlayerStats();
		globalHolder.PlayBlood();
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Acts only when Credits is above zero. It saves stats, sets SkipMenu and creates a skipObject
	/// that survives scene loads, but it loads no scene itself.
	/// </summary>
	void Replay()
	{
		if (GameObject.Find("GlobalVariable").GetComponent<GlobalHolder>().playerInfo.playerSkills.Credits > 0)
		{
			GameObject.Find("GlobalVariable").GetComponent<GlobalHolder>().playerInfo.SavePlayerStats();
			globalHolder.PlayBlood();
			GameObject.Find ("GlobalVariable").GetComponent<GlobalHolder> ().SkipMenu = true;
			GameObject skipper = GameObject.Instantiate (skipObject);
			GameObject.DontDestroyOnLoad (skipper);
		}
	}

	void playCountdownSound()
	{

	}

	void playCountdownSetFinishedSound()
	{
		
	}

	void playFinishedCountdownSound()
	{
		
	}

	public void ShowAdButton()
	{
		AdManager._adManager.adButtonTweenPos.enabled = true;
	}

	/// <summary>
	/// Because Update calls this every frame after the tally, repeats are held back by the score
	/// comparisons and by enabling objects only while the first WhatToEnableAfterwards entry is
	/// inactive. The disables and the ad button run on every call.
	/// </summary>
	void ActionsWhenFinished()
	{
		if (Facebook.Unity.FB.IsLoggedIn && !Application.isEditor)
		{
			try
			{
				// Any exception in the profile update is logged and ends this branch, but the
				// panel changes below still run.
				ProfileObject me = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().me;
               if (me.Score < score)
				{
					HSL.HighScore = score;
                   me.Score = this.score;
					GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().me = me;
					globalHolder.playerInfo.LocalHighScore = this.score;
					GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().PostScore(score);
					// The leaderboard entry matching both UserID and FirstName also gets the new
					// score.
					foreach (ProfileObject p in GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().TopHighSchore)
                   {
                       if (p.UserID == me.UserID && p.FirstName== me.FirstName)
                       {
                           p.Score = this.score;
                       }
                   }
					HighScoreString.isHighScore = true;
				}
			}
			catch (System.Exception except)
			{
				Debug.Log(except);
			}
		}
		else
		{
			// Without a login, or inside the editor, only the local best is compared and raised.
			PlayerInformation check = globalHolder.playerInfo;
			if (score > check.LocalHighScore)
			{
				globalHolder.playerInfo.LocalHighScore = score;
				HighScoreString.isHighScore = true;
			}
		}
		if(WhatToEnableAfterwards.Count > 0 && !WhatToEnableAfterwards[0].activeSelf)
		{
			foreach(GameObject g in WhatToEnableAfterwards)
			{
				g.SetActive(true);
			}
		}
		if(WhatToDisableAfterwards.Count > 0)
		{
			for(int j = 0; j < WhatToDisableAfterwards.Count; j++)
			{
				WhatToDisableAfterwards[j].SetActive(false);
			}
		}
		ShowAdButton();


		

	}
}
