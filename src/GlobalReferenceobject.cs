using UnityEngine;
using System;

public enum GameEvent
{
	GameOver
}

/// <summary>
/// Scene-wide references to the player, camera, background and GUI scripts, set in the scene.
/// Lives on the object tagged "GlobalReferenceObject" and raises game events.
/// </summary>
public class GlobalReferenceobject : MonoBehaviour
{
	public static GlobalReferenceobject _GRO;
	public static event Action<GameEvent> NewGameEvent;

	public GlobalHolder GH;
	public AchievementTracker AT;
	public bool UseXBoxGUI;

	public GameObject PlayerObject;
	public PlayerControls pc;
	public PlayerStatHolder psh;
	public AnimatedTexture PlayerAnimatedTexture;
	public RageModeBehaviour RageModeBehaviour;
	public GargulaTexSwapper playerTextSwapper;
	public CinematicAnimation CinematicAction;
	public ForwardDetection playerForwardDetection;

	public CameraScripts cs;
	public CameraShake CamShake;
	public cameraDropoff CameraDropoff;
	public GrayscaleEffect GrayscaleEffect;
	public DamageFlash DamageFlasher;

	public BackgroundMovement cloudsBackMovement;
	public BackgroundMovement backgroundBackMovement;
	public SkyScript cloudsSkyScript;
	public SkyScript backgroundSkyScript;
	public BuildingScripts BackgroundBuildingScripts;

	public GameObject DestroyPool;
	public BloodrushCounter BloodRushCounter;
	public KillCounter KillCounter;
	public CollectorGUI CollectorGUI;
	public BloodSplatter BloodSplat;
	public SpecialSliderTriggers SST;
	public GUIScript GuiScript;
	public GamePanel gamepanel;
	public GameObject merchantPanelMain;
	public GameObject merchantPanelBack;
	public GameObject startBlackImg;

	void Awake()
	{
		_GRO = this;
	}

	public void GameOver()
	{
		if (NewGameEvent != null)
		{
			NewGameEvent(GameEvent.GameOver);
		}
	}

	/// <summary>
	/// Leaves the main menu for the pre-run shop, as GlobalHolder's SkipMenu path does; the shop
	/// re-enables the gameplay scripts when it closes.
	/// </summary>
	public void StartGame()
	{
		GH.playerInfo.playerSkills.levelAt = GH.playerInfo.playerSkills.LevelAt();
		GH.MainMenu.SetActive(false);
		GH.Consumables.SetActive(true);
	}
}
