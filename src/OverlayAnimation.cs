/*
 * Plays a one-shot flipbook into the material's _OverlayTex slot and can trigger it again on a
 * timer. While ActivateSprite is set, Update moves on one frame every Rate seconds. After the last
 * frame it resets and clears ActivateSprite, which hands control back to the shine timer.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class OverlayAnimation : MonoBehaviour {
	public Texture[] Sprites;
	public float Rate;
	float rateAt;
	int spriteAt;
	public bool ActivateSprite;
    public float TimeBetweenShines;
    float timeshineAt;
    public bool UseTimerShine;
    public bool RandomRate;
	void Start () {
        timeshineAt = TimeBetweenShines;
	}
	
	void Update () {
        if(ActivateSprite)
        {
            rateAt += Time.deltaTime;

            if (rateAt > Rate)
            {
                // The index is raised before it is used, so Sprites[0] is not applied here, and
                // the last frame stays on the material after playback. With 3 sprites, frames 1
                // and 2 show, and the third tick stops.
                spriteAt++;
                if (spriteAt < Sprites.Length)
                {
                    rateAt = 0;
                    GetComponent<Renderer>().material.SetTexture("_OverlayTex", Sprites[spriteAt]);
                }
                else
                {
                    spriteAt = 0;
                    rateAt = 0;
                    ActivateSprite = false;
                }
            }
        }else{
            if(UseTimerShine)
            {
                timeshineAt -= Time.deltaTime;

                if(timeshineAt <0)
                {
                    if (RandomRate)
                    {
                        timeshineAt = UnityEngine.Random.Range(3.0f, TimeBetweenShines);
                    }
                    else
                    {
                        timeshineAt = TimeBetweenShines;
                    }
                    ActivateSprite = true;
                }

            }
        }
	}
}
