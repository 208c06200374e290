/*
 * Shows the rage or normal look for a renderer each frame, based on whether the player's rage mode
 * is active. Non-particle objects swap their main texture and, if `handleLvlLighting` is set, tint
 * a level renderer. Particle objects instead swap the `AnimatedParticle` colour between the normal
 * and bloodrush rain colours.
 */
using UnityEngine;

class BackgroundSwitcher : MonoBehaviour 
{
    public Texture mainBackground;
    public Texture rageBackground;

    public Color RainColourNormal;
    public Color RainColourBloodrush;
    public GlobalReferenceobject GRO;
    public bool isParticle;

    public bool handleLvlLighting;
    public Renderer levelObj;
    public Color lvlColor;

    void Start() 
    {
        Renderer thisRenderer = GetComponent<Renderer>();
    }

    void Update()
    {
        if(!isParticle)
        {
            // Looks up the BASH-tagged object every frame, so an object with that tag and a
            // `RageModeBehaviour` must exist while this runs.
            if(GameObject.FindGameObjectWithTag("BASH").GetComponent<RageModeBehaviour>().IsInRageMode)
            {
                GetComponent<Renderer>().material.mainTexture = rageBackground;
                if(handleLvlLighting && levelObj != null)
                {
                    // `sharedMaterial` changes the material asset itself, so every renderer using
                    // it gets tinted, not just `levelObj`.
                    levelObj.sharedMaterial.color = lvlColor;
                }
            }
            else
            {
                GetComponent<Renderer>().material.mainTexture = mainBackground;
                if(handleLvlLighting && levelObj != null)
                {
                    levelObj.sharedMaterial.color = Color.white;
                }
            }
        }
        else
        {
            if(GRO.RageModeBehaviour.IsInRageMode)
            {
                // Writes the colour only when it differs, so the particle is not reassigned on
                // each frame of the same mode.
                if (GetComponent<AnimatedParticle>().mainColour != RainColourBloodrush)
                {
                    GetComponent<AnimatedParticle>().mainColour = RainColourBloodrush;
                }
            }
            else
            {
                if (GetComponent<AnimatedParticle>().mainColour != RainColourNormal)
                {
                    GetComponent<AnimatedParticle>().mainColour = RainColourNormal;
                }
            } 
        }       
    }
}
