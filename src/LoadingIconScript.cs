/*
 * Fades a loading icon through one-shot flags. Activate makes it fully opaque at once, and
 * Deactivate lowers its alpha by one per second. In direct mode the alpha goes on the UISprite
 * colour, and the object deactivates itself once alpha reaches -1. Otherwise the alpha drives the
 * AnimatedParticle colour, and that component is disabled at 0.
 */
using UnityEngine;

public class LoadingIconScript : MonoBehaviour {

    public bool Activate;
    public bool Deactivate;
    float currentTime;
    public bool isDirect;
    Color col;
    public bool activatedWithSprite = false;
	// Use this for initialization
	void Start ()
    {
        col = new Color(1,1,1,1);
	}


    void OnEnable()
    {
        
        if (isDirect)
        {
            // OnEnable can run before Start, so Start is called here to set col before it is used.
            Start();
            
            GetComponent<UISprite>().color = col;
            currentTime = 2;
        }
            
    }
	// Update is called once per frame
	void Update ()
    {
	    if(Activate)
        {
            activatedWithSprite = true;
            Activate = false;
            currentTime = 1;
            if(!isDirect)
            {
                GetComponent<AnimatedParticle>().enabled = true;
                GetComponent<AnimatedParticle>().mainColour.a = currentTime;
            }
            else
            {
                col.a = currentTime;
                GetComponent<UISprite>().color = col;
            }
         
        }
        if(Deactivate)
        {
            activatedWithSprite = false;
            currentTime -= Time.deltaTime;

            if(!isDirect)
            {
                GetComponent<AnimatedParticle>().mainColour.a = currentTime;

                if (currentTime <= 0)
                {
                    Deactivate = false;
                    GetComponent<AnimatedParticle>().enabled = false;
                }
            }
            else
            {
                col.a = currentTime;
                GetComponent<UISprite>().color = col;
                // Waiting for -1 rather than 0 keeps the object active for about one second after
                // the alpha passes 0.
                if (currentTime <= -1)
                {
                    Deactivate = false;
                    gameObject.SetActive(false);
                }
            }
            
          
        }
	}
}
