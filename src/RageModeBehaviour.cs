/*
 * Runs the rage ("bloodrush") cycle: a trigger phase, a timed rage phase, then a return to normal.
 * Setting `triggerRageNow` starts the trigger phase, which freezes the rigidbody, plays the rage
 * sounds once and asks `RageModeLayerScaleScript` to slide its layers in. Once those layers report
 * drawn and the trigger timer passes its maximum, `IsInRageMode` turns on. While it is on, a
 * heartbeat plays at a slowing rate until `MaxRageTimer` runs out. Nothing advances while the game
 * is paused.
 */
using UnityEngine;
using System.Collections.Generic;

public class RageModeBehaviour : MonoBehaviour
{
    public GlobalReferenceobject GRO;
    public AudioClip HeartBeatSound;
    public List<AudioClip> killClips;
    public Transform RageLayerTransform;
    public AudioClip RageModeSound;
    public Texture RageShuffleBack;
    public GUIStyle measureStyle;
    
    
    public int killsInARow;
    public float MaxRageTimer;
    public float RageTimerAt;
    public int killsToTrigger;
    public bool TriggeringRage;
    public float RageTriggerTimer;
    public float RageTriggerTimerMax;
    public float HeartBeatDelay;
    public float MaxHeartBeatDelay;
    public bool raging;

    public bool triggerRageNow;

    public AudioClip RageGrowl;

    public bool IsInRageMode;
	
    /// <summary>
    /// Only streaks of 2 to 5 play a clip, mapped to `killClips[i - 2]`; e.g. 3 kills plays
    /// `killClips[1]`, so the list needs at least four entries.
    /// </summary>
    public void popKillOver(int i)
    {
        if (i > 1 && i < 6)
        {
            PopSound(killClips[i - 2]);
        }
    }

    void PopSound(AudioClip audio)
    {
        Camera.main.GetComponent<CameraScripts>().PlayAudio(audio);
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().PlayOneShot(audio);
    }

    public void Update()
    {
        if (!GRO.GH.Paused)
        {
            if (IsInRageMode)
            {
                TriggeringRage = false;
                // Resetting the trigger timer here makes the next trigger phase start from zero
                // and replay its sounds.
                RageTriggerTimer = 0.0f;
                RageTimerAt += Time.deltaTime;
                float rageProgress = RageTimerAt / MaxRageTimer;
                // The heartbeat gap grows linearly from 0.1 s to 3.1 s over the rage; half-way
                // through it is 0.1 + 0.5 × 3 = 1.6 s.
                MaxHeartBeatDelay = 0.1f + (rageProgress) * (3.0f);
                HeartBeatDelay += Time.deltaTime;

                if (HeartBeatDelay > MaxHeartBeatDelay)
                {
                    HeartBeatDelay = 0.0f;
                    GRO.cs.PlaySpecial(HeartBeatSound);
                }

                if (RageTimerAt > MaxRageTimer)
                {
                    IsInRageMode = false;
                    killsInARow = 0;
                    RageTimerAt = 0.0f;
                    triggerRageNow = false;
                }

            }
            else //not in bloodrush mode, check to see if we can enter it.
            {
                if (triggerRageNow)
                {
					raging = true;
                    TriggeringRage = true;
                    GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
                    // A zero timer marks the first trigger frame; bumping it above zero makes
                    // later frames skip the sounds and the achievement increment.
                    if (RageTriggerTimer == 0.0f)
                    {
                        GRO.AT.IncrementAchievement(ACHID.BloodRushAchievements, 1);
                        if (!GRO.cs.CheckAudio(RageModeSound))
                        {
                            GRO.cs.PlayAudio(RageModeSound);
                        }
                        GRO.cs.PlayAudio(RageGrowl);
                        RageTriggerTimer += Time.deltaTime;
                    }
                    else // ive triggered this rage already, and the player has not yet reached bloodrush mode.
                    {
                        // The layers are asked to draw only after 0.8 s of trigger time, giving
                        // the sounds a head start.
                        if (RageTriggerTimer > 0.8f)
                        {
                            //Activate Layers here
                            RageLayerTransform.GetComponent<RageModeLayerScaleScript>().drawLayers = true;
                            RageTriggerTimer += Time.deltaTime;

                        }
                        else
                        {
                            RageTriggerTimer += Time.deltaTime;
                        }
                    }

                    if (RageLayerTransform.GetComponent<RageModeLayerScaleScript>().HasDrawnLayers)
                    {

                        // Once the layers are drawn, the timer gains `deltaTime` twice per frame,
                        // here and in the branch above.
                        RageTriggerTimer += Time.deltaTime;
                        if (RageTriggerTimer > RageTriggerTimerMax)
                        {
                            triggerRageNow = false;
                            TriggeringRage = false;
                            IsInRageMode = true;
							
							//EMERGENCY PULL
							RageLayerTransform.GetComponent<RageModeLayerScaleScript>().drawLayers = false;
                        }
                    }
                }
            }
        }
    }
}
