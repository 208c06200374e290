/*
 * Slides a UI panel between three pixel offsets on its UIAnchor. Each frame it picks a target
 * (inPos when isIn, ExOutPos when IsOutside, otherwise outPos) and moves the offset towards it.
 * hasSlidOut reports that a panel outside the game has finished leaving.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class UIPanelSlider : MonoBehaviour {
    public Vector2 ExOutPos;
	public Vector2 outPos;
	public Vector2 inPos;
	Vector2 curPos;
	public bool isIn;
    public bool hasSlidOut;
    public bool GoToLevelUp;
    public GameObject Consumables;
    public GameObject Revive;
    public GameObject ReviveTwo;
    public bool isInGame;
    public bool IsOutside;
    float innerTimer;
    public void resetInnerTimer()
    {
        innerTimer = 3.0f;
    }
	// Update is called once per frame
	void Update () {
        // In game, IsOutside is recomputed every frame from the consumables and revive objects,
        // which replaces any value other scripts wrote to it.
        if (isInGame)
        {
            if (Consumables.activeSelf)
            {
                IsOutside = true;
            }else if(Revive.activeSelf)
            {
                IsOutside = true;
            }
            else if (ReviveTwo.activeInHierarchy)
            {
                IsOutside = true;
            }
            else
            {
                IsOutside = false;
            }

        }
		if (isIn) {
			if (Vector2.Distance (curPos, inPos) > 0.02) {
				// Each step is a fixed 10 units per frame, not scaled by time, and the offset
				// snaps to the target once within 0.02. A 35-unit slide reaches its target on the
				// fourth frame.
				curPos = Vector2.MoveTowards (curPos, inPos, 10);
                hasSlidOut = false;
            } else
            {
                curPos = inPos;
                hasSlidOut = false;
            }
		} else if (IsOutside) {

            if (Vector2.Distance(curPos, ExOutPos) > 0.02) {
                curPos = Vector2.MoveTowards(curPos, ExOutPos, 10);
                hasSlidOut = false;
            }
            else
            {
                curPos = ExOutPos;
                hasSlidOut = false;
            }
        } else if(isInGame)
        {
            if (Vector2.Distance(curPos, outPos) > 0.02)
            {
                curPos = Vector2.MoveTowards(curPos, outPos, 10);
                hasSlidOut = false;
            }
            else
            {
                curPos = outPos;
                hasSlidOut = false;
            }
        }
        else {
            if (Vector2.Distance(curPos, outPos) > 0.02)
            {
                curPos = Vector2.MoveTowards(curPos, outPos, 10);
                hasSlidOut = false;
            }
            else
            {
                curPos = outPos;
                // hasSlidOut is set true only here, so in-game panels never report it.
                hasSlidOut = true;
            }

        }
		GetComponent<UIAnchor> ().pixelOffset = curPos;
    }
}
