/*
 * Lays out the main menu from the screen size in Start and bobs a button shadow offset in Update.
 * SkipMenu hands the scene over to gameplay by enabling camera, background and player components.
 * Sizes are fractions of Screen.width and Screen.height and stay fixed after Start.
 */
using UnityEngine;


public class MainMenuGUI : MonoBehaviour
{
	public AudioClip MainMusic;
	public AudioClip GrowlStartSound;

	public GUIStyle HighScoreViewButton, HighScoreReturnButton;

	public GUIStyle MainMenuBackground;

	public GUIStyle StartButtonStyle;
	public GUIStyle RateButtonStyle;
	public GUIStyle FaceBookButtonStyle;
	public GUIStyle SilderStyle;
	public GUIStyle SliderButtonStyle;
	public GUIStyle HighScoreStyle;
	
	Vector2 StartButtonTextureWidth;
	Vector2 StartButtonShadow;

	public Vector2 ShadowingButtonAnimation;
	string moveSet;
	Vector2 MainMenuTextureWidth;
	Vector2 MainMenuPos;
	public bool draw;

	GlobalHolder g;

	Vector2 StartPos;
	Vector2 RatePose;
	Vector2 SliderBarPos;
	Vector2 HighScoreButtonPosition;
	Vector2 HighScoreButtonDimensions;
	Vector2 RankingsPos;
	Vector2 CreditsPos;
	Vector2 FacebookPos;
	Vector2 StorePos;

	public bool DoLevelUp;
	public bool DoMenu;
	public bool HighScore;

	void Start()
	{

		g = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();

		draw = true;

		Vector2 buttonDim = StartButtonStyle.CalcSize(new GUIContent(StartButtonStyle.normal.background));


		// The texture size cancels out, leaving 1/4.4 of the width and 1/8 of the height. At
		// 1920x1080 this is about 436x135, and StartPos comes to about (742, 819).
		StartButtonTextureWidth = new Vector2(buttonDim.x * (Screen.width/(buttonDim.x * 4.4f)), buttonDim.y * (Screen.height/(buttonDim.y * 8f)));
		StartPos = new Vector2(Screen.width/2 - (StartButtonTextureWidth.x/2), Screen.height * 0.8f - (StartButtonTextureWidth.y/3));

		StartButtonShadow = StartPos;


		Vector2 texWidthButton = HighScoreViewButton.CalcSize(new GUIContent(HighScoreViewButton.normal.background));

		// The texture size cancels again, leaving 10/43 of the width and 1/8 of the height. At
		// 1920x1080 that is about 447x135, placed at y 943.
		HighScoreButtonDimensions = new Vector2(texWidthButton.x * (Screen.width/(texWidthButton.x) * 10)/43, texWidthButton.y * (Screen.height/(texWidthButton.y))/8);
		HighScoreButtonPosition = new Vector2(10, (Screen.height - HighScoreButtonDimensions.y - 2));

		// Screen.width/3 is integer division before the 1.7 factor. 1920x1080 gives 1088x612 and a
		// MainMenuPos of (416, 54), while a width of 1366 first truncates to 455.
		MainMenuTextureWidth = new Vector2(Screen.width/3 * 1.7f, Screen.height/3 * 1.7f);
		MainMenuPos = new Vector2(Screen.width/2 - (MainMenuTextureWidth.x/2), Screen.height/3 - (MainMenuTextureWidth.y/2));
		moveSet = "down";
		ShadowingButtonAnimation = new Vector2(0.0f, 0.0f);
	}

	
	void Awake()
	{
		draw = true;
	
	}
	

	
	void Update()
	{
		float shadowY = ShadowingButtonAnimation.y;

		// The offset moves 0.1 per frame, not per second, and turns around past 2.6 either way, so
		// it swings between about -2.7 and 2.7. The "down" setting heads toward +3.
		if (shadowY < -2.6f)
		{
			moveSet = "down";
		}
		else if (shadowY > 2.6f)
		{
			moveSet = "up";
		}

		switch(moveSet)
		{
		
		case "down":
			ShadowingButtonAnimation = Vector2.MoveTowards(ShadowingButtonAnimation, new Vector2(ShadowingButtonAnimation.x, (3.0f)), 0.1f);
			break;
		
		case "up":
			ShadowingButtonAnimation = Vector2.MoveTowards(ShadowingButtonAnimation, new Vector2(ShadowingButtonAnimation.x, (-3.0f)), 0.1f);

			break;
		} 
	}



	public void SkipMenu()
	{
		// Every name and tag lookup here must find its object. A missing one throws at that line,
		// leaving later components disabled and draw still true.
		GameObject.FindGameObjectWithTag("MainMenuCamera").GetComponent<EnablePanels>().Disable();
		this.GetComponent<GrayscaleEffect>().range = 0;
		Camera.main.GetComponent<CameraScripts>().PlayAudio(GrowlStartSound);

		GameObject.Find("Clouds").GetComponent<BackgroundMovement>().enabled = true;
		GameObject.Find("Clouds").GetComponent<SkyScript>().enabled = true;
		Camera.main.GetComponent<CameraScripts>().enabled = true;
		Camera.main.GetComponent<CollectorGUI>().enabled = true;
		Camera.main.GetComponent<GUIScript>().enabled = true;
		GameObject.Find("BG").GetComponent<BackgroundMovement>().enabled = true;
		GameObject.Find("BG").GetComponent<SkyScript>().enabled = true;
		GameObject.Find("BG_Buildings").GetComponent<BuildingScripts>().enabled = true;
		GameObject.FindGameObjectWithTag("BASH").GetComponent<GargulaTexSwapper>().checkDamageAbility();
		GameObject.FindGameObjectWithTag("BASH").GetComponent<CinematicAnimation>().enabled = true;
		GameObject.FindGameObjectWithTag("BASH").GetComponent<PlayerStatHolder>().enabled = true;
		GameObject.FindGameObjectWithTag("BASH").GetComponent<ForwardDetection>().enabled = true;

		draw = false;
	}


}
