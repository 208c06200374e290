using UnityEngine;

/// <summary>
/// Mirrors player health on a UISlider. The fill comes from GUIScript.BarRatio.x each frame, while
/// the health of the BASH-tagged stat holder decides whether the bar shows at all.
/// </summary>
public class HealthBarScript : MonoBehaviour {

    public Transform RedOutline;
    public Transform HealthBar;
    float barRatio;
    PlayerStatHolder psh;
    GUIScript GUIScriptTransform;
    void Start()
    {
        psh = GameObject.FindGameObjectWithTag("BASH").GetComponent<PlayerStatHolder>();
        GUIScriptTransform = Camera.main.GetComponent<GUIScript>();
    }
	// Update is called once per frame
	void Update () {
        barRatio = GUIScriptTransform.BarRatio.x;

        
        // At zero or negative health, the outline hides and the slider is forced to 0 whatever
        // BarRatio holds.
        if(psh.Health <= 0)
        {
            RedOutline.gameObject.SetActive(false);
            HealthBar.GetComponent<UISlider>().sliderValue = 0;
        }
        else
        {
            RedOutline.gameObject.SetActive(true);
            HealthBar.GetComponent<UISlider>().sliderValue = barRatio;
        }
	}
}
