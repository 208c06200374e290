/*
 * Opens or closes a sliding panel from a key press: setVal true listens for Menu and false for
 * Escape. Pressing hides this button, shows the linked one and sets the panel's isIn to setVal. A
 * pause button also stops or resumes game time and shows or hides an ad.
 */
using UnityEngine;

public class ButtonShowHide : MonoBehaviour {

	public Transform LinkedButton;
	public Transform LinkedPanel;
	public bool setVal;
	RaycastHit hit;
	public GlobalReferenceobject GRO;
	public bool isPause;

	public bool checksOther;
	public LevelUpSlideIn OtherSlide;

	public UIPanelSlider slider;

	// Update is called once per frame

	void Update () {
		// With a slider set, the key is ignored while the slider reports IsOutside.
		if(slider != null)
		{
			if(setVal) 
			{
				if(Input.GetKeyDown(KeyCode.Menu) && !slider.IsOutside)
				{
					OnPress(true);
				}	
			}
			else 
			if(Input.GetKeyDown(KeyCode.Escape) && !slider.IsOutside)
			{
				OnPress(true);
			}
		}
		else
		{
			if(setVal) 
			{
				if(Input.GetKeyDown(KeyCode.Menu))
				{
					OnPress(true);
				}	
			}
			else 
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				OnPress(true);
			}
		}


	}

	void OnPress(bool isDown) {
		if(isDown)
		{
			// When checksOther is set, the swap only happens while the other slide is in.
			if(checksOther)
			{
					if(OtherSlide.isIn)
					{
						this.gameObject.SetActive(false);
						LinkedButton.gameObject.SetActive(true);
						LinkedPanel.GetComponent<UIPanelSlider>().isIn=setVal;
					}
			}
			else
			{
				this.gameObject.SetActive(false);
				LinkedButton.gameObject.SetActive(true);
				LinkedPanel.GetComponent<UIPanelSlider>().isIn=setVal;
			}
			// Pause and ad handling run even when checksOther blocked the swap.
			if(isPause)
			{
				if(setVal)
				{
					Time.timeScale=0;
					if(GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.HasAds)
						GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().ShowAmazonAd();
				}
				else
				{
					Time.timeScale=1;
					if(GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.playerSkills.HasAds)
						GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().HideAd();
				}
			}

		}
	}

}
