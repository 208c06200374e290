using System;
using System.IO;
using System.Reflection;
using Facebook.Unity;
using Unibill;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in is one process-wide scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own data folder and a fresh game scene built by the host's GameScene, then
/// drives it with the host's typed commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string DataFolder;

	protected GameTest()
	{
		DataFolder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataFolder);
		UnityEngine.Debug.Quiet = true;
		UnityEngine.Debug.ClearLines();
		Engine.Reset();
		UnityEngine.Random.seed = 0; // the same city whatever ran before
		Advertisement.Reset();
		EasyAmazonAdsManager.Reset();
		Unibiller.Reset();
		FB.Reset();
		Social.Reset();
		GameCenterHelper.Reset();
		AdManager._adManager = null;
		DontDestroyUI._ddUI = null;
		UnibillItemHolder._unibillHolder = null;
		ZoomConditionPitBehaviour.gaps.Clear();
		typeof(AdManager).GetField("gameCount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		GameScene.Install();
		Load(GameScene.Game);
	}

	public void Dispose()
	{
		Engine.Reset();
		if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
	}

	protected static void Load(int scene)
	{
		Engine.LoadScene(scene);
		Engine.RunFrames(1);
	}

	protected static string Run(string command) { return Commands.Run(command); }
	protected static void Frames(int count) { Engine.RunFrames(count); }

	/// <summary>Runs frames until done holds, at most the given number.</summary>
	protected static void FramesUntil(Func<bool> done, int most = 600)
	{
		for (int i = 0; i < most && !done(); i++) Frames(1);
		Assert.True(done());
	}
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	protected static GlobalHolder GH { get { return GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>(); } }
	protected static GlobalReferenceobject GRO { get { return GlobalReferenceobject._GRO; } }
	protected static PlayerInformation Info { get { return GH.playerInfo; } }
	protected static PlayerCharacteristics Skills { get { return GH.playerInfo.playerSkills; } }
	protected static PlayerStatHolder Psh { get { return GRO.psh; } }
	protected static PlayerControls Pc { get { return GRO.pc; } }
	protected static AnimatedTexture PlayerAnimation { get { return GRO.PlayerAnimatedTexture; } }

	/// <summary>Start from the menu, skip the power-up shop, and wait out the intro until the player runs.</summary>
	protected static void StartRun()
	{
		Run("press StartButton");
		Frames(2);
		Run("press ConsumeContinue");
		Frames(60);
		Assert.True(Pc.enabled, "the intro hands control to the player");
	}

	/// <summary>Holds a button for a few frames and lets go, as a finger tap does.</summary>
	protected static void Tap(string button)
	{
		Run("hold \"" + button + "\"");
		Frames(2);
		Run("release \"" + button + "\"");
		Frames(2);
	}

	/// <summary>Slashes the first active ground enemy's hit box (of the named kind, if given) until
	/// the enemy dies, running on until one is in the city.</summary>
	protected static void Kill(string kind = null)
	{
		string hitBox = kind == null ? "OuterCollider" : kind + "/OuterCollider";
		FramesUntil(() => Find(hitBox) != null);
		GameObject enemy = Find(hitBox).transform.parent.gameObject;
		for (int i = 0; i < 10 && enemy.activeSelf; i++)
		{
			Run("key Slash down");
			Frames(2);
			Run("touch " + hitBox + " Gargoyle");
			Run("key Slash up");
			Frames(2);
		}
		Assert.False(enemy.activeSelf, "the enemy dies");
	}

	/// <summary>The scripts' own exceptions, which the engine logs and swallows.</summary>
	protected static void NoScriptErrors()
	{
		Assert.Empty(Engine.Exceptions);
	}
}
