/*
 * Drives random lightning strikes. While otherObjectOne is inactive, the level-up slide-in is not
 * sliding and time is running, Update may start a Lightning, steps each strike through its timers,
 * drops finished ones and turns the particles to match the camera. A strike calls back PopSound,
 * then PopLightning, and OnGUI covers the screen with whiteFog while any strike is in "Flash".
 * pitdeath zeroes the player's health on entering its trigger.
 */
using UnityEngine;
using System.Collections.Generic;
public class lightningScript : MonoBehaviour
{
    public Texture whiteFog;
    public int LightningCount;
    public List<Lightning> lightningList;
    public AudioClip lightningSound;
    public AudioClip  KSHH;
    public GameObject otherObjectOne;
    public LevelUpSlideIn otherObjectTwo;
    public LightningFadeout fadeout;
    // Use this for initialization
    void Start()
    {
        lightningList = new List<Lightning>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!otherObjectOne.activeSelf && !otherObjectTwo.slideIn && Time.timeScale != 0)
        {
            LightningCount = lightningList.Count;
            if (lightningList.Count == 0)
            {
                // A 10-in-4000 chance per frame with no strike active gives, on average, one
                // strike about every 400 frames, near 6.7 s at 60 fps.
                if (UnityEngine.Random.Range(0, 4000) < 10)
                {
                    lightningList.Add(new Lightning(UnityEngine.Random.Range(0f, 4f), .1f, .01f));
                }
            }
            // Finished strikes are gathered first because removing from a list inside its own
            // foreach throws.
            List<Lightning> remove = new List<Lightning>();
            foreach (Lightning l in lightningList)
            {
                if (l.delete)
                {
                    remove.Add(l);
                }
            }
            foreach (Lightning l in remove)
            {
                lightningList.Remove(l);
                GetComponent<ParticleEmitter>().emit = false;
            }
            foreach (Lightning l in lightningList)
            {
                l.Update(Time.deltaTime, this);
            }
            //rotating the particles with the camera view so lightning always shows up on the screen
            Particle[] particles = GetComponent<ParticleEmitter>().particles;
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].rotation = Camera.main.transform.eulerAngles.z;
            }
            // The particles getter hands back an array, so the rotated array must be assigned back
            // to take effect.
            GetComponent<ParticleEmitter>().particles = particles;
        }
    }
    public void PopLightning()
    {
        GetComponent<ParticleEmitter>().Emit(2);
        Camera.main.GetComponent<CameraScripts>().PlayAudio(lightningSound);
    }
    public void PopSound()
    {
        if (!otherObjectTwo.slideIn)
        {
            Camera.main.GetComponent<CameraScripts>().PlayAudio(lightningSound);
        }
    }
    public void PopAfterKSHHH()
    {
        Camera.main.GetComponent<CameraScripts>().PlayAudio(KSHH);
    }
    void OnGUI()
    {
        if (!otherObjectOne.activeSelf && !otherObjectTwo.slideIn)
        {
            foreach (Lightning l in lightningList)
            {
                if (l.state == "Flash")
                {
                    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), whiteFog);
                    // The fade restarts on every OnGUI call during the flash.
                    fadeout.Reset();
                }
            }

            }
    }

}

public class Lightning
{
    /// <summary>
    /// A timer at 0 marks a phase not yet begun; Update checks for exactly 0 to run each phase's
    /// one-time action.
    /// </summary>
    private float soundTimer;
    private float whiteflashTimer;
    private float lightningTimer;
    public float soundMaxTimer;
    public float whiteMaxTimer;
    public float lightningMaxTimer;
    public bool delete;
    public string state;
    public Lightning(float maxFlash, float soundMax, float lightningMaxTimer)
    {
        whiteMaxTimer = maxFlash;
        delete = false;
        state = "sound";
        soundMax = maxFlash + soundMax;
        lightningMaxTimer = maxFlash + soundMax + lightningMaxTimer;
    }
    /// <summary>
    /// Each call advances one phase: the first plays the sound, and soundTimer then runs up to
    /// soundMaxTimer. The next call sets "Flash", whiteflashTimer runs up to whiteMaxTimer under
    /// "Lightning", and PopLightning fires once. delete is set once lightningTimer exceeds
    /// lightningMaxTimer, so "Flash" lasts a single Update.
    /// </summary>
    public void Update(float time,lightningScript dascript)
    {
        if (soundTimer == 0)
        {
            dascript.PopSound();
            soundTimer += time;
        }
        else
        {
            if (soundTimer < soundMaxTimer)
            {
                soundTimer += time;
            }
            else
            {
                if (whiteflashTimer == 0)
                {
                    whiteflashTimer += time;
                    state = "Flash";
                }
                else
                {
                    if (whiteflashTimer < whiteMaxTimer)
                    {
                        state = "Lightning";

                        whiteflashTimer += time;
                    }
                    else
                    {

                        if (lightningTimer == 0)
                        {
                            state = "Lightning";
                            dascript.PopLightning();
                            lightningTimer += time;
                        }
                        else
                        {
                            if (lightningTimer > lightningMaxTimer)
                            {
                                delete = true;
                            }
                        }
                    }
                }
            }
        }
    }
}

public class pitdeath : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "BASH")
        {
            // Only a "BASH" collider carrying PlayerStatHolder is affected; its health goes to 0
            // and the camera stops following.
            if(other.GetComponent<PlayerStatHolder>()!=null)
            {
            other.GetComponent<PlayerStatHolder>().Health = 0;
            Camera.main.GetComponent<CameraScripts>().Follow = false;
            }
        }

    }
}
