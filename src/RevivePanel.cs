/*
 * Drives ReviveNumbers once per second. Awake resets the count to 10 and calls CountDown right
 * away, so 9 shows at once. Update then counts timeAt down and calls CountDown each time it
 * reaches zero, holding while PurchasePanel is open. Exceptions in Update are swallowed silently.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class RevivePanel : MonoBehaviour {
    public float timeAt;
    public GameObject reviveNumbers;
    public GameObject PurchasePanel;
    void Awake()
    {
        timeAt = 1;
        reviveNumbers.GetComponent<ReviveNumbers>().CountdownAt = 10;
        reviveNumbers.GetComponent<ReviveNumbers>().CountDown();
    }
	// Update is called once per frame
	void Update () {
        try
        {
            if (!PurchasePanel.activeSelf)
            {
                if (timeAt <= 0)
                {
                    reviveNumbers.GetComponent<ReviveNumbers>().CountDown();
                    timeAt = 1;
                }
                else
                {
                    timeAt -= Time.deltaTime;
                }
            }
        }catch(Exception e)
        {
            
        }
	}
}
