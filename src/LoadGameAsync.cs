/*
 * Shows a loading screen. Start hides the listed objects, and Update raises set.alpha at AnimRate
 * per second until it reaches 1. Only then does it start one asynchronous level load, whose
 * progress fills the blood sprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadGameAsync : MonoBehaviour {
    public bool ReloadLevel;
    public int LevelToLoad;
    float curProgress = 0;
    public UIFilledSprite SplatterBlood;
    public AlphaSet set;
    bool loadingLevel = false;
    public float AnimRate;

    public List<GameObject> thingsToDisable;
    void Start()
    {
        // A null list throws inside the foreach and is caught here, so Start still finishes.
        try
        {
            // Null or destroyed entries are passed over, so the objects after them are still
            // disabled.
            foreach (GameObject obj in thingsToDisable)
                if (obj != null)
                    obj.SetActive(false);
        }
        catch(System.Exception)
        {

        }
        
    }
	void Update ()
    {
        if(set.alpha<1)
        {
            set.alpha += Time.deltaTime * AnimRate;
        }
        else if(!loadingLevel)
        {
            // This is set before the coroutine starts, so later frames never launch a second load.
            loadingLevel = true;
            StartCoroutine(LoadLevelWithProgress());
        }
	}

    IEnumerator LoadLevelWithProgress()
    {
        if(ReloadLevel)
        {
            // Reloading replaces the chosen index with the currently loaded level.
            LevelToLoad = Application.loadedLevel;
        }
        AsyncOperation async = Application.LoadLevelAsync(LevelToLoad);
        while (!async.isDone)
        {
            print("%: " + async.progress);
            SplatterBlood.fillAmount = async.progress;
            yield return null;
        }
    }
}
