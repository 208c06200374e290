/*
 * Runs the revive countdown numerals. Each CountDown call lowers CountdownAt, shows the numeral
 * for the new value and starts a shake. Update plays the shake by moving that numeral left and
 * right of Position by a shrinking offset, and pauses while CoinPurchasePanel is open.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class ReviveNumbers : MonoBehaviour {
    public GameObject[] gameObjects;
    public List<GameObject> listOfObjects;
    public int CountdownAt;
    public GameObject StatPanel;
    void Start()
    {
        CountdownAt = 10;
    }
    float amount;
    public float magnitude;
    public bool left;
    public GameObject Position;
    float timeAt;
    GameObject currentGameObject;
    public GameObject CoinPurchasePanel;
    void OnEnable()
    {
        CountdownAt = 10;
    }
    // Update is called once per frame
    public void Update()
    {
        if (!CoinPurchasePanel.activeSelf && amount > 0)
        {
            amount -= Time.deltaTime;
            // The side flips every frame while amount falls by the elapsed time. With magnitude
            // 0.5 at 60 frames per second, the offsets start near 0.48 left, then 0.47 right, and
            // reach zero after half a second.
            left = !left;
            if (left)
            {
                currentGameObject.transform.position = Position.transform.position + new Vector3(amount * -1, 0, 0);
            }
            else
            {
                currentGameObject.transform.position = Position.transform.position + new Vector3(amount * 1, 0, 0);
            }
            if (amount <= 0)
            {
                // The numeral settles back on Position when the shake ends.
                currentGameObject.transform.position = Position.transform.position;
            }
        }
    }
    public void CountDown()
    {
        try
        {
            CountdownAt--;
            if (CountdownAt == 0)
            {
                StatPanel.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }
            else
            {
                for (int i = 0; i < gameObjects.Length; i++)
                {
                    // Numeral i stands for the count i+1, so going from 10 to 9 shows
                    // gameObjects[8]. When the count hits zero, the stat panel opens and the
                    // parent is hidden instead.
                    if (i == CountdownAt - 1)
                    {
                        gameObjects[i].SetActive(true);
                        currentGameObject = gameObjects[i];
                        amount = magnitude;
                    }
                    else
                    {
                        gameObjects[i].SetActive(false);
                    }
                }
            }
        }
        catch(Exception e)
        {
            Debug.Log(e.Message);
        }
    }
}
