// The engine's part: builds the game's scenes in code, as the editor's scene files would, with the
// components and inspector values the scripts read. Art and sounds are blank placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Builds every scene in code through static helpers and keeps no state of its own between calls.
/// Install stores the scene names and the Build method on Engine. Build picks one of three scene
/// builders by index. Each builder creates GameObjects through Obj and its wrappers, adds
/// components and writes their fields directly. Links between objects are made by keeping the
/// created components in locals and assigning them to one another's fields later in the same
/// builder.
/// </summary>
public static class GameScene
{
	/// <summary>
	/// Each constant is also the index of its scene's name in Names, so Names[Game] is "Game".
	/// CreditsButton components below get Game and Credits as SetLevel values, so renumbering
	/// reaches them too. Names must then be reordered so each name stays at its constant's index.
	/// </summary>
	public const int Splash = 0, Game = 1, Credits = 2;
	/// <summary>
	/// Index i must hold the name of the scene whose constant is i, for example Names[Credits] is
	/// "Credits".
	/// </summary>
	public static readonly string[] Names = { "Splash", "Game", "Credits" };

	/// <summary>Hands the scene builder to the engine stand-in.</summary>
	public static void Install()
	{
		// Only references are stored here and nothing is built yet. The array is shared, not
		// copied, so Engine.SceneNames and Names refer to the same array.
		Engine.SceneNames = Names;
		// Build is passed as a method group, which C# converts to the delegate type of BuildScene.
		// Scene objects are created only when that delegate is called with an index.
		Engine.BuildScene = Build;
	}

	static void Build(int index)
	{
		// Only 0 and 1 are tested. Every other value, including negative or out-of-range ones,
		// falls through to BuildCredits, so Build(7) builds the credits scene.
		if (index == Splash) BuildSplash();
		else if (index == Game) BuildGame();
		else BuildCredits();
	}

	// ---- placeholders and small builders ----

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		// Every object in these scenes is made here. new GameObject creates it at the scene root,
		// active, with only a Transform.
		GameObject go = new GameObject(name);
		// With worldPositionStays false the child keeps its zero local position, so it starts
		// exactly at its parent's origin. Callers set localPosition afterwards for any offset.
		if (parent != null) go.transform.SetParent(parent.transform, false);
		// A null tag leaves the object with Unity's default tag. Only a few objects pass one, such
		// as "GLOBAL", "BASH", "SpawnPoint" and "LoadingIcon".
		if (tag != null) go.tag = tag;
		// The active state is set last, after parent and tag. Callers add components after Obj
		// returns. On an object made inactive here, Unity holds back those components' Awake until
		// the object becomes active in the hierarchy. A child left active under an inactive
		// parent, as under Prefabs, is still inactive in the hierarchy.
		go.SetActive(active);
		return go;
	}

	static GameObject Button(string name, GameObject parent, bool active = true)
	{
		// A clickable object is an Obj with a BoxCollider. The collider is added before any
		// script, so it is already on the object when the caller adds its own components.
		GameObject go = Obj(name, parent, active);
		go.AddComponent<BoxCollider>();
		return go;
	}

	static UILabel Label(string name, GameObject parent, bool active = true)
	{
		// Returns the UILabel rather than the GameObject. Callers that need the object reach it
		// through .gameObject, as the score, tally and credit labels do.
		return Obj(name, parent, active).AddComponent<UILabel>();
	}

	/// <summary>
	/// A 1×1 texture whose name is the only thing that tells one placeholder from another.
	/// </summary>
	static Texture Tex(string name) { return new Texture2D(1, 1) { name = name }; }

	static List<Texture> Frames(string name, int count)
	{
		List<Texture> frames = new List<Texture>();
		// Names are the prefix plus the index: Frames("idle", 4) gives idle0, idle1, idle2 and
		// idle3. A count of 0 returns an empty list. Each call makes new textures, so two calls
		// with the same name give distinct objects.
		for (int i = 0; i < count; i++) frames.Add(Tex(name + i));
		return frames;
	}

	/// <summary>
	/// 22050 samples of one channel at 44100 Hz make a half-second clip. With stream false the clip
	/// is created without streaming, and no samples are written into it.
	/// </summary>
	static AudioClip Clip(string name) { return AudioClip.Create(name, 22050, 1, 44100, false); }

	/// <summary>
	/// Wraps the params array in a new List in argument order, so ListOf(a, b) has Count 2. The
	/// element type comes from the arguments, for example int for the tally multipliers.
	/// </summary>
	static List<T> ListOf<T>(params T[] items) { return new List<T>(items); }

	static T Disabled<T>(T behaviour) where T : Behaviour
	{
		// Lets a component be added, switched off and kept in one expression. On an active object
		// Unity still runs Awake for a disabled component, but Start and Update wait until
		// something sets enabled to true.
		behaviour.enabled = false;
		return behaviour;
	}

	static GameObject Particle(string name, GameObject parent, GlobalReferenceobject gro)
	{
		// Builds a particle template: renderer, Rigidbody, a Sprite component linked to gro, and a
		// CleanupScript with usesTimer on and time 0.5. Every caller passes the inactive Prefabs
		// object as parent, so these templates stay dormant themselves.
		GameObject go = Obj(name, parent);
		go.AddComponent<MeshRenderer>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<Sprite>().GRO = gro;
		CleanupScript cleanup = go.AddComponent<CleanupScript>();
		cleanup.GRO = gro;
		cleanup.usesTimer = true;
		cleanup.time = 0.5f;
		return go;
	}

	static SpriteParticelEmitter Emitter(string name, GameObject parent, GameObject particle)
	{
		// Every emitter made here starts with Rate 0.9 and Amount 1 and points at the given
		// template. The player's own trail emitter is set up separately, with NoLimit instead of
		// an Amount.
		SpriteParticelEmitter e = Obj(name, parent).AddComponent<SpriteParticelEmitter>();
		e.SpriteParticle = particle;
		e.Rate = 0.9f;
		e.Amount = 1;
		return e;
	}

	// ---- scenes ----

	static void BuildSplash()
	{
		// The splash scene has three root objects: a fading UISprite, a clickable logo carrying
		// GoToGame, and a Persistent object carrying DontDestroy.
		GameObject fade = Obj("SplashFade");
		fade.AddComponent<UISprite>();
		TweenFadeColor tween = fade.AddComponent<TweenFadeColor>();
		// The colours run from opaque black to Color.clear, which is black with alpha 0, so only
		// the alpha changes, from 1 to 0. GoToNext is switched on for this tween.
		tween.StartColor = Color.black;
		tween.ToColor = Color.clear;
		tween.GoToNext = true;
		// A null parent skips SetParent in Obj, so the logo is a root object with a BoxCollider
		// from Button.
		Button("SplashLogo", null).AddComponent<GoToGame>();
		Obj("Persistent").AddComponent<DontDestroy>();
	}

	static void BuildCredits()
	{
		// The credits scene has one root for the roll and separate roots for the back button, the
		// reload button and the persistent UI object.
		GameObject roll = Obj("CreditsRoll");
		roll.AddComponent<UIAnchor>();
		CreditsAnimationScripts credits = roll.AddComponent<CreditsAnimationScripts>();
		// From (0, -1) to (0, 1) spans two units along y with x fixed at 0, at rate 0.5.
		credits.From = new Vector2(0, -1);
		credits.To = new Vector2(0, 1);
		credits.rate = 0.5f;
		// tc points at a TweenColor on the roll object itself, added within this same statement.
		credits.tc = roll.AddComponent<TweenColor>();
		// SetLevel gets Game, which is 1 with the constants above.
		Button("CreditsBack", null).AddComponent<CreditsButton>().SetLevel = Game;
		GameObject reload = Button("CreditsReload", null);
		reload.AddComponent<tk2dDemoReloadController>();
		// No target is set on this UIButtonMessage. In NGUI a message with no target goes to its
		// own object, where tk2dDemoReloadController sits.
		reload.AddComponent<UIButtonMessage>().functionName = "Reload";
		Obj("CreditsUI").AddComponent<DontDestroyUI>();
	}

	/// <summary>
	/// The game scene: menu, pre-run shop, the run, revive and game over, shops, social and ad panels.
	/// Objects wake in creation order, so the reference object and GLOBAL come first.
	/// </summary>
	static void BuildGame()
	{
		// The object's name and tag are both "GlobalReferenceObject". Its component, kept in gro,
		// is handed to many of the components built below.
		GameObject groObject = Obj("GlobalReferenceObject", tag: "GlobalReferenceObject");
		GlobalReferenceobject gro = groObject.AddComponent<GlobalReferenceobject>();
		groObject.AddComponent<AudioSource>();

		GameObject global = Obj("GlobalVariable", tag: "GLOBAL");
		GlobalHolder gh = global.AddComponent<GlobalHolder>();
		// BooledObject points back at the reference object made just above. gh and gro are linked
		// both ways a few lines further on.
		gh.BooledObject = groObject;
		gh.GRO = gro;
		gh.m = new MusicSetting();
		gh.USEAMAZONADS = true;
		gh.StoneSound = Clip("stone");
		gh.BloodSound = Clip("blood");
		// The achievement tracker, the book connector, billing and the Amazon ads manager all sit
		// on the GLOBAL object beside GlobalHolder. Tracker and book are kept in locals for the
		// menu buttons built near the end.
		AchievementTracker tracker = global.AddComponent<AchievementTracker>();
		BrilevanBookConnector book = global.AddComponent<BrilevanBookConnector>();
		UnibillConnector billing = global.AddComponent<UnibillConnector>();
		billing.GRO = gro;
		global.AddComponent<amazonadsmanager>().GH = gh;
		// From here the two components hold each other: gh.GRO was set above and gro.GH is set
		// now.
		gro.GH = gh;
		gro.AT = tracker;

		// The item holder gets its own tagged root, separate from the UnityIAPPurchaser root that
		// follows.
		GameObject items = Obj("UnibillItems", tag: "UNIBILLITEMS");
		items.AddComponent<UnibillItemHolder>();
		Obj("UnityIAP").AddComponent<UnityIAPPurchaser>();

		// DestroyPool starts inactive, so anything later parented under it is inactive in the
		// hierarchy too.
		GameObject pool = Obj("DestroyPool", active: false);
		gro.DestroyPool = pool;

		// Prefabs is inactive, so everything built under it is a dormant template.
		// Object.Instantiate copies such as the guards Building makes land outside this parent and
		// take their own active state.
		GameObject prefabs = Obj("Prefabs", active: false);
		// Puff is shared by the three emitters built on the player below.
		GameObject puff = Particle("Puff", prefabs, gro);

		// ---- camera and audio ----
		GameObject cam = Obj("Main Camera", tag: "MainCamera");
		// The camera starts 12 up and 10 back from the origin, 7 units above the player's starting
		// point at (0, 5, 0).
		cam.transform.position = new Vector3(0, 12, -10);
		Camera camera = cam.AddComponent<Camera>();
		camera.orthographicSize = 10;
		cam.AddComponent<AudioSource>();
		// CameraScripts, GUIScript and CollectorGUI start disabled. AudioRelated, CameraShake,
		// GrayscaleEffect, the edge and colour effects, BuildingList and the parallax camera stay
		// enabled.
		CameraScripts cs = Disabled(cam.AddComponent<CameraScripts>());
		GUIScript gui = Disabled(cam.AddComponent<GUIScript>());
		gui.GRO = gro;
		gui.RateOfAnimation = 0.2f;
		AudioRelated mixer = cam.AddComponent<AudioRelated>();
		CameraShake shake = cam.AddComponent<CameraShake>();
		GrayscaleEffect gray = cam.AddComponent<GrayscaleEffect>();
		// The same LevelUpSlideIn is handed later to the lightning script, the quit watcher and
		// the upgrades button's forceshift.
		LevelUpSlideIn camSlide = cam.AddComponent<LevelUpSlideIn>();
		camSlide.IsMainCam = true;
		CollectorGUI collector = Disabled(cam.AddComponent<CollectorGUI>());
		cam.AddComponent<EdgeDetectEffect>();
		cam.AddComponent<ColorCorrectionEffect>();
		BuildingList buildingList = cam.AddComponent<BuildingList>();
		tk2dParallaxCamera parallax = cam.AddComponent<tk2dParallaxCamera>();
		GameObject layerCam = Obj("ParallaxLayer", cam);
		// One parallax layer, driven by a child camera at speed 0.5.
		parallax.layers = new[] { new tk2dParallaxLayer { camera = layerCam.AddComponent<Camera>(), speed = 0.5f } };

		// AudioSeperate, the three channels and the music channel are all children of the camera,
		// each with its own AudioSource.
		mixer.AudioSeperate = Obj("AudioSeparate", cam).transform;
		mixer.AudioSeperate.gameObject.AddComponent<AudioSource>();
		mixer.audioQueue = new List<AudioClip>();
		mixer.audioChannels = new List<Transform>();
		// The loop runs i = 1, 2, 3 and makes Channel1 to Channel3, so audioChannels holds them at
		// indices 0 to 2 in that order.
		for (int i = 1; i <= 3; i++)
		{
			GameObject channel = Obj("Channel" + i, cam);
			channel.AddComponent<AudioSource>();
			channel.AddComponent<AudioClear>();
			mixer.audioChannels.Add(channel.transform);
		}
		GameObject music = Obj("Music", cam);
		AudioSource musicSource = music.AddComponent<AudioSource>();
		// Of the audio sources built here, only the music source is set to loop.
		musicSource.loop = true;
		mixer.musicChannel = music.transform;
		cs.GRO = gro;
		cs.AudioLink = cam.transform;
		// ZoomedInSize matches the camera's orthographicSize of 10. ZoomedOutSizeAdditive is 5 on
		// top of that.
		cs.ZoomedInSize = 10;
		cs.ZoomedOutSizeAdditive = 5;
		// These gro fields are filled before the player and UI are built, so later builders can
		// pass gro and the camera parts are already linked.
		gro.cs = cs;
		gro.CamShake = shake;
		gro.GrayscaleEffect = gray;
		gro.GuiScript = gui;
		gro.CollectorGUI = collector;

		GameObject rageLayers = Obj("RageLayers", cam);
		RageModeLayerScaleScript layers = rageLayers.AddComponent<RageModeLayerScaleScript>();
		layers.LeftSideLayer = new List<Transform>();
		layers.RightSideLayer = new List<Transform>();
		// Two passes give RageLeft0, RageLeft1, RageRight0 and RageRight1, each with a renderer,
		// added to their side's list in index order.
		for (int i = 0; i < 2; i++)
		{
			GameObject left = Obj("RageLeft" + i, rageLayers);
			left.AddComponent<MeshRenderer>();
			layers.LeftSideLayer.Add(left.transform);
			GameObject right = Obj("RageRight" + i, rageLayers);
			right.AddComponent<MeshRenderer>();
			layers.RightSideLayer.Add(right.transform);
		}
		layers.backgroundLayer = Obj("RageBackground", rageLayers).transform;
		layers.backgroundLayer.gameObject.AddComponent<MeshRenderer>();
		// The head object is created inactive; the layers and background stay active.
		layers.brilevanHead = Obj("RageHead", rageLayers, false);
		layers.OuterLeft = Obj("OuterLeft", rageLayers).transform;
		// RageLayers sits at the camera's origin, so OuterLeft at -30 and OuterRight at +30 are 60
		// units apart, one on each side of the camera.
		layers.OuterLeft.localPosition = new Vector3(-30, 0, 0);
		layers.OuterRight = Obj("OuterRight", rageLayers).transform;
		layers.OuterRight.localPosition = new Vector3(30, 0, 0);

		// ---- the level and the player ----
		GameObject level = Obj("Level");
		// The player is tagged "BASH" and sits under Level at world (0, 5, 0).
		GameObject player = Obj("Gargoyle", level, tag: "BASH");
		player.transform.position = new Vector3(0, 5, 0);
		// A half turn about y. PlayerControls.Rot is given the same rotation below.
		player.transform.rotation = Quaternion.Euler(0, 180, 0);
		player.AddComponent<MeshRenderer>();
		Rigidbody body = player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<AudioSource>();
		player.AddComponent<VelocityCalculator>();
		gro.PlayerObject = player;

		GameObject camHolder = Obj("CameraHolder", player);
		// The holder ends up at world (0, 7, 0): local (0, 2, 0) under a parent at (0, 5, 0). The
		// 180° turn about y leaves a purely vertical offset unchanged.
		camHolder.transform.localPosition = new Vector3(0, 2, 0);
		cameraDropoff dropoff = camHolder.AddComponent<cameraDropoff>();
		dropoff.originalParent = player;
		gro.CameraDropoff = dropoff;
		cs.focusedTransform = camHolder.transform;

		// GroundCheck and View get no offset, so both triggers sit at the player's origin.
		GameObject groundCheck = Obj("GroundCheck", player);
		groundCheck.AddComponent<BoxCollider>().isTrigger = true;
		brilevanAttackScript groundBelow = groundCheck.AddComponent<brilevanAttackScript>();
		GameObject view = Obj("View", player);
		view.AddComponent<BoxCollider>().isTrigger = true;
		GargulaViewColl viewColl = view.AddComponent<GargulaViewColl>();

		GameObject attackParticle = Particle("AttackParticle", prefabs, gro);
		GameObject rageParticle = Particle("RageParticle", prefabs, gro);
		GameObject fireball = Particle("FireMaterial", prefabs, gro);
		// FireMaterial is the only one of these three templates with a collider, a trigger added
		// on top of the parts Particle gives.
		fireball.AddComponent<BoxCollider>().isTrigger = true;

		// PlayerControls is added disabled and then filled in; gro.pc receives it at the end of
		// this block.
		PlayerControls pc = Disabled(player.AddComponent<PlayerControls>());
		pc.GRO = gro;
		pc.viewCollider = viewColl;
		pc.brilevanA = groundBelow;
		pc.Rot = Quaternion.Euler(0, 180, 0);
		pc.isDown = true;
		pc.GlowRate = 2;
		// Both fireball emitters are children of the player and copy the same FireMaterial
		// template. The fields take GameObjects, so .gameObject is stored rather than the emitter.
		pc.FireballEmitter = Emitter("FireballEmitter", player, fireball).gameObject;
		pc.FireballEmitterTwo = Emitter("FireballEmitterTwo", player, fireball).gameObject;
		// Both auras start inactive.
		pc.RageModeAura = Obj("RageAura", player, false);
		pc.BoostModeAura = Obj("BoostAura", player, false);
		pc.SlashSound = Clip("slash");
		pc.JumpSound = Clip("jump");
		pc.DoubleJumpSound = Clip("doublejump");
		pc.DamageSound = Clip("damage");
		pc.DeathOneTex = Tex("deathOne");
		pc.DeathTwoTex = Tex("deathTwo");
		gro.pc = pc;

		// The holder starts disabled and is also stored in pc.ph, so PlayerControls can reach it.
		ParticleHolder holder = Disabled(player.AddComponent<ParticleHolder>());
		holder.AttackParticle = attackParticle;
		holder.RageParticle = rageParticle;
		holder.player = true;
		pc.ph = holder;
		// This emitter sits on the player object itself and reuses the attack particle template.
		// It sets NoLimit and leaves Amount at its default, unlike those built through Emitter.
		SpriteParticelEmitter trail = player.AddComponent<SpriteParticelEmitter>();
		trail.SpriteParticle = attackParticle;
		trail.NoLimit = true;
		trail.Rate = 0.9f;

		// Added disabled, starting in the "Idle" state with maxTimer 0.1.
		AnimatedTexture animated = Disabled(player.AddComponent<AnimatedTexture>());
		animated.GRO = gro;
		animated.state = "Idle";
		animated.maxTimer = 0.1f;
		// Three separate emitter children share the one Puff template.
		animated.BurstParticleEmitter = Emitter("BurstEmitter", player, puff);
		animated.FootParticleEmitter = Emitter("FootEmitter", player, puff);
		animated.DustEmitter = Emitter("DustEmitter", player, puff);
		animated.footEmitterOne = Obj("FootOne", player).transform;
		// Each foot point carries a ParticleSystem. The cinematic below reuses these same two
		// transforms.
		animated.footEmitterOne.gameObject.AddComponent<ParticleSystem>();
		animated.footEmitterTwo = Obj("FootTwo", player).transform;
		animated.footEmitterTwo.gameObject.AddComponent<ParticleSystem>();
		animated.GargulaBloodRushTexture = Tex("bloodrush");
		animated.FootstepSound = Clip("footstep");
		// Frame counts differ per state, for example moving 6, wingblock 3, glide 2, wallslash 5.
		// Prefixes keep lists apart, so slashComboOneRageTextures holds slash11rage0 to
		// slash11rage3.
		animated.idleTextures = Frames("idle", 4);
		animated.movingTextures = Frames("moving", 6);
		animated.climbingTextures = Frames("climbing", 4);
		animated.slashTextures = Frames("slash", 4);
		animated.wingBlockTextures = Frames("wingblock", 3);
		animated.airDodgeTextures = Frames("airdodge", 4);
		animated.groundDodgeTextures = Frames("grounddodge", 4);
		animated.slashComboOneTextures = Frames("slash11", 4);
		animated.slashComboOneRageTextures = Frames("slash11rage", 4);
		animated.slashComboOneTwoTextures = Frames("slash12", 4);
		animated.slashComboOneTwoRageTextures = Frames("slash12rage", 4);
		animated.slashComboOneThreeTextures = Frames("slash13", 4);
		animated.slashComboOneThreeRageTextures = Frames("slash13rage", 4);
		animated.slashComboOneFourTextures = Frames("slash14", 4);
		animated.slashComboOneFireBreathTextures = Frames("firebreath", 4);
		animated.jumpTextures = Frames("jump", 3);
		animated.doubleJumpTextures = Frames("doublejump", 3);
		animated.frozenTextures = Frames("frozen", 2);
		animated.glideTextures = Frames("glide", 2);
		animated.BurstUppercutTextures = Frames("uppercut", 3);
		animated.BurstShoulderChargeTextures = Frames("shoulder", 3);
		animated.roflStomp = Frames("stomp", 3);
		animated.SwoopAttack = Frames("swoop", 3);
		animated.AirAttack = Frames("airslash", 3);
		animated.BuildingAttack = Frames("wallslash", 5);
		gro.PlayerAnimatedTexture = animated;

		GargulaTexSwapper swapper = player.AddComponent<GargulaTexSwapper>();
		// Twelve lists of 4 frames: a plain set attack1 to attack3 and three coloured sets,
		// orange, blue and green, each numbered 1 to 3.
		swapper.brilevanAttackOne = Frames("attack1", 4);
		swapper.brilevanAttackTwo = Frames("attack2", 4);
		swapper.brilevanAttackThree = Frames("attack3", 4);
		swapper.brilevanAttackOrangeOne = Frames("orange1", 4);
		swapper.brilevanAttackOrangeTwo = Frames("orange2", 4);
		swapper.brilevanAttackOrangeThree = Frames("orange3", 4);
		swapper.brilevanAttackBlueOne = Frames("blue1", 4);
		swapper.brilevanAttackBlueTwo = Frames("blue2", 4);
		swapper.brilevanAttackBlueThree = Frames("blue3", 4);
		swapper.brilevanAttackGreenOne = Frames("green1", 4);
		swapper.brilevanAttackGreenTwo = Frames("green2", 4);
		swapper.brilevanAttackGreenThree = Frames("green3", 4);
		gro.playerTextSwapper = swapper;

		// Added disabled and starting at "StageOne" with maxTimer 5. Each of the four stages has 2
		// frames.
		CinematicAnimation cinematic = Disabled(player.AddComponent<CinematicAnimation>());
		cinematic.state = "StageOne";
		cinematic.maxTimer = 5;
		cinematic.StageOne = Frames("stage1", 2);
		cinematic.StageTwo = Frames("stage2", 2);
		cinematic.StageThree = Frames("stage3", 2);
		cinematic.StageFour = Frames("stage4", 2);
		// These are the same objects the animated texture uses, not copies, so changing them
		// affects both components.
		cinematic.BurstEmitter = animated.BurstParticleEmitter;
		cinematic.footEmitterOne = animated.footEmitterOne;
		cinematic.footEmitterTwo = animated.footEmitterTwo;
		cinematic.musicBegin = Clip("music");
		cinematic.stoneBusting = Clip("stonebusting");
		cinematic.CreatureRoarSound = Clip("roar");
		gro.CinematicAction = cinematic;

		// This component's link field is lowercase gro, unlike the GRO used elsewhere.
		DeathCinematic death = Disabled(player.AddComponent<DeathCinematic>());
		death.gro = gro;
		death.state = "DeathStart";
		death.maxTimer = 5;
		death.StageOne = Frames("death1", 3);
		death.StageTwo = Frames("death2", 3);
		death.StageThree = Frames("death3", 3);
		death.StageFour = Frames("death4", 3);
		death.DeathTex = Tex("death");
		death.DeathSound = Clip("deathsound");

		RageModeBehaviour rage = player.AddComponent<RageModeBehaviour>();
		rage.GRO = gro;
		// Four clips at indices 0 to 3, named kill2 to kill5.
		rage.killClips = ListOf(Clip("kill2"), Clip("kill3"), Clip("kill4"), Clip("kill5"));
		rage.RageLayerTransform = rageLayers.transform;
		rage.RageModeSound = Clip("ragemode");
		rage.RageGrowl = Clip("ragegrowl");
		rage.HeartBeatSound = Clip("heartbeat");
		// MaxRageTimer 10, RageTriggerTimerMax 2 and killsToTrigger 10. The rage component stays
		// enabled, unlike most player scripts here.
		rage.MaxRageTimer = 10;
		rage.RageTriggerTimerMax = 2;
		rage.killsToTrigger = 10;
		gro.RageModeBehaviour = rage;

		DamageFlash flash = Disabled(player.AddComponent<DamageFlash>());
		flash.MaxActionTimer = 0.5f;
		// ActionTimer starts equal to MaxActionTimer, both 0.5.
		flash.ActionTimer = 0.5f;
		flash.DamageSound = Clip("hurt");
		gro.DamageFlasher = flash;

		ForwardDetection forward = Disabled(player.AddComponent<ForwardDetection>());
		forward.scale = 0.01f;
		gro.playerForwardDetection = forward;

		// Stays enabled. Its three sprites are inactive children of the player.
		ParticleEnabler indicators = player.AddComponent<ParticleEnabler>();
		indicators.GRO = gro;
		indicators.AttackSprite = Obj("AttackSprite", player, false);
		indicators.SoulAttractSprite = Obj("SoulAttractSprite", player, false);
		indicators.SoulDoubleUpSprite = Obj("SoulDoubleUpSprite", player, false);

		PlayerStatHolder psh = Disabled(player.AddComponent<PlayerStatHolder>());
		psh.GRO = gro;
		// The chained assignment sets MaxHealth to 120 and then Health to the same 120, so both
		// start equal.
		psh.Health = psh.MaxHealth = 120;
		psh.DamageModifier = 25;
		// camHolder is the same object held by cameraDropoff's parent link, cs.focusedTransform
		// and the Respawner's CameraHolder.
		psh.CameraDetach = camHolder;
		gro.psh = psh;
		Respawner respawner = player.AddComponent<Respawner>();
		respawner.CameraHolder = camHolder;

		// ---- the world around the run ----
		GameObject bg = Obj("BG", level);
		bg.AddComponent<MeshRenderer>();
		// The background's movement follows the player's transform, and its sky script follows the
		// camera's. Both start disabled and are reached through gro.
		gro.backgroundBackMovement = Disabled(bg.AddComponent<BackgroundMovement>());
		gro.backgroundBackMovement.move = player.transform;
		gro.backgroundSkyScript = Disabled(bg.AddComponent<SkyScript>());
		gro.backgroundSkyScript.linkedTransform = cam.transform;
		// The background switcher stays enabled and holds the main and rage textures.
		BackgroundSwitcher bgSwitch = bg.AddComponent<BackgroundSwitcher>();
		bgSwitch.mainBackground = Tex("background");
		bgSwitch.rageBackground = Tex("ragebackground");
		bgSwitch.GRO = gro;

		GameObject clouds = Obj("Clouds", level);
		clouds.AddComponent<MeshRenderer>();
		// Clouds repeat the background's pattern: a disabled mover on the player, a disabled sky
		// script on the camera, plus CloudSlowMove at 0.5, which is left enabled.
		gro.cloudsBackMovement = Disabled(clouds.AddComponent<BackgroundMovement>());
		gro.cloudsBackMovement.move = player.transform;
		gro.cloudsSkyScript = Disabled(clouds.AddComponent<SkyScript>());
		gro.cloudsSkyScript.linkedTransform = cam.transform;
		clouds.AddComponent<CloudSlowMove>().moveSpeed = 0.5f;

		GameObject bgBuildings = Obj("BG_Buildings", level, tag: "BGBUILDING");
		bgBuildings.AddComponent<MeshRenderer>();
		// The building scroller starts disabled and is reachable through gro.
		BuildingScripts buildings = Disabled(bgBuildings.AddComponent<BuildingScripts>());
		buildings.move = player.transform;
		buildings.linkedTransform = cam.transform;
		gro.BackgroundBuildingScripts = buildings;

		GameObject fog = Obj("Fog", level);
		fog.AddComponent<MeshRenderer>();
		// Fog reuses BuildingScripts with ISFOG set. Unlike the BG_Buildings copy, it stays
		// enabled and is not stored in gro.
		BuildingScripts fogScroll = fog.AddComponent<BuildingScripts>();
		fogScroll.ISFOG = true;
		fogScroll.move = player.transform;
		fogScroll.linkedTransform = cam.transform;

		GameObject waterfall = Obj("Waterfall", level);
		waterfall.AddComponent<MeshRenderer>();
		RageWaterfallSwitcher waterSwitch = waterfall.AddComponent<RageWaterfallSwitcher>();
		waterSwitch.GRO = gro;
		waterSwitch.normal = Tex("water");
		waterSwitch.blood = Tex("bloodwater");

		GameObject rain = Obj("Rain", level);
		rain.AddComponent<MeshRenderer>();
		// Rain loops three frames, rain0 to rain2.
		AnimatedParticle rainDrops = rain.AddComponent<AnimatedParticle>();
		rainDrops.Sprites = Frames("rain", 3);
		rainDrops.Loop = true;
		rainDrops.GRO = gro;
		// The same BackgroundSwitcher type as on BG, here with isParticle set and rain colours
		// instead of textures: white normally, red for bloodrush.
		BackgroundSwitcher rainSwitch = rain.AddComponent<BackgroundSwitcher>();
		rainSwitch.isParticle = true;
		rainSwitch.GRO = gro;
		rainSwitch.RainColourNormal = Color.white;
		rainSwitch.RainColourBloodrush = Color.red;

		GameObject splatter = Obj("BloodSplatter", level);
		BloodSplatter blood = splatter.AddComponent<BloodSplatter>();
		// Two large and three small splats, all inactive children, each given disableEventually by
		// the two loops below.
		blood.bloodSplatterLarge = ListOf(Obj("SplatLarge0", splatter, false), Obj("SplatLarge1", splatter, false));
		blood.bloodSplatterSmall = ListOf(Obj("SplatSmall0", splatter, false), Obj("SplatSmall1", splatter, false), Obj("SplatSmall2", splatter, false));
		foreach (GameObject splat in blood.bloodSplatterLarge) splat.AddComponent<disableEventually>();
		foreach (GameObject splat in blood.bloodSplatterSmall) splat.AddComponent<disableEventually>();
		blood.AudioSound = Clip("splatter");
		gro.BloodSplat = blood;

		// Lightning is a child of the camera and uses the legacy ParticleEmitter. otherObjectOne
		// is assigned later, once the main menu exists.
		GameObject lightning = Obj("Lightning", cam);
		lightning.AddComponent<ParticleEmitter>();
		lightningScript bolts = lightning.AddComponent<lightningScript>();
		bolts.whiteFog = Tex("whitefog");
		bolts.lightningSound = Clip("thunder");
		bolts.KSHH = Clip("kshh");
		bolts.otherObjectTwo = camSlide;
		GameObject lightningFlash = Obj("LightningFlash", cam);
		lightningFlash.AddComponent<MeshRenderer>();
		bolts.fadeout = lightningFlash.AddComponent<LightningFadeout>();
		// The fadeout is a separate camera child with its own renderer, at Rate 1.
		bolts.fadeout.Rate = 1;

		GameObject blurs = Obj("BlurTrail", level);
		blurscript next = null;
		// Runs i = 3, 2, 1. Blur3 gets alpha 0.9 and no TextureAfter. Blur2 gets 0.6 and points at
		// Blur3. Blur1 gets 0.3 and points at Blur2.
		for (int i = 3; i >= 1; i--)
		{
			GameObject piece = Obj("Blur" + i, blurs);
			piece.AddComponent<MeshRenderer>();
			blurscript b = piece.AddComponent<blurscript>();
			b.linkedTransform = player.transform;
			b.RotateTransform = player.transform;
			// next holds the piece built on the previous pass, so each piece links to the one made
			// before it.
			b.TextureAfter = next == null ? null : next.transform;
			b.Threshold = 0.05f;
			b.render = true;
			b.alpha = 0.3f * i;
			next = b;
		}
		// After the loop, next is Blur1, the last piece built and the one with alpha 0.3. Only
		// Blur1 gets BlurHead.
		next.gameObject.AddComponent<BlurHead>().PlayerTransform = player.transform;
		GameObject trailOne = Obj("Trail1", blurs);
		trailOne.AddComponent<MeshRenderer>();
		// A separate trail piece outside the chain, with the same 0.05 threshold and alpha 0.5.
		BlurSpriteTrialCode trailCode = trailOne.AddComponent<BlurSpriteTrialCode>();
		trailCode.linkedTransform = player.transform;
		trailCode.Threshold = 0.05f;
		trailCode.alpha = 0.5f;

		GameObject pit = Obj("PitZoom", level);
		pit.AddComponent<ZoomConditionPitBehaviour>();
		GameObject pitDeath = Obj("Pit", level);
		// The pit is a trigger that carries pitdeath. collider1 and collider4 here are plain solid
		// boxes of default size, with the same names Building gives its roof and side.
		pitDeath.AddComponent<BoxCollider>().isTrigger = true;
		pitDeath.AddComponent<pitdeath>();
		GameObject ground = Obj("collider1", level);
		ground.AddComponent<BoxCollider>();
		GameObject wall = Obj("collider4", level);
		wall.AddComponent<BoxCollider>();

		// ---- prefabs the generators copy ----
		GameObject soul = Obj("Soul", prefabs);
		soul.AddComponent<MeshRenderer>();
		soul.AddComponent<Rigidbody>();
		soul.AddComponent<BoxCollider>().isTrigger = true;
		// Soul template numbers: speed 2, a direction change every 1, a turn of 30.
		SoulPickupBehaviour soulPickup = soul.AddComponent<SoulPickupBehaviour>();
		soulPickup.GRO = gro;
		soulPickup.SpeedOfMovement = 2;
		soulPickup.TimeBetweenChangeDir = 1;
		soulPickup.RotateAmount = 30;
		soulPickup.PickupSound = Clip("soul");

		GameObject heart = Obj("Heart", prefabs);
		heart.AddComponent<Rigidbody>();
		heart.AddComponent<BoxCollider>().isTrigger = true;
		HeartPickupBehaviour heartPickup = heart.AddComponent<HeartPickupBehaviour>();
		heartPickup.GRO = gro;
		heartPickup.HealthValue = 20;
		heartPickup.PickupSound = Clip("heart");
		GameObject coin = Obj("Coin", prefabs);
		coin.AddComponent<Rigidbody>();
		coin.AddComponent<BoxCollider>().isTrigger = true;
		// The coin reuses HeartPickupBehaviour with isCoin set and CoinAmount 10. The heart uses
		// HealthValue 20 and leaves isCoin off.
		HeartPickupBehaviour coinPickup = coin.AddComponent<HeartPickupBehaviour>();
		coinPickup.GRO = gro;
		coinPickup.isCoin = true;
		coinPickup.CoinAmount = 10;
		coinPickup.PickupSound = Clip("coin");

		// The booster view is an inactive Level child with its own Camera. mainCam points at the
		// main camera's Camera component.
		GameObject booster = Obj("BoosterCam", level, false);
		booster.AddComponent<Camera>();
		BoosterCamScript boosterScript = booster.AddComponent<BoosterCamScript>();
		boosterScript.mainCam = camera;
		boosterScript.selectedSprite = Obj("BoosterSprite", booster, false);
		boosterScript.selectedSprite.AddComponent<MeshRenderer>();
		AnimatedParticle boosterFrames = boosterScript.selectedSprite.AddComponent<AnimatedParticle>();
		boosterFrames.Sprites = Frames("booster", 4);
		GameObject backdrop = Obj("BoosterBackdrop", booster, false);
		backdrop.AddComponent<MeshRenderer>();
		// The backdrop loops two frames. The selected sprite's four frames do not set Loop.
		boosterScript.Backdrop = backdrop.AddComponent<AnimatedParticle>();
		boosterScript.Backdrop.Sprites = Frames("backdrop", 2);
		boosterScript.Backdrop.Loop = true;
		GameObject powerup = Obj("PowerupPickup", prefabs);
		GameObject pickup = Obj("Pickup", powerup);
		pickup.AddComponent<BoxCollider>().isTrigger = true;
		// The pickup trigger is a child of the template root, set to ConsumableType 0 and linked
		// to the booster camera object.
		ConsumablePickup consumable = pickup.AddComponent<ConsumablePickup>();
		consumable.GRO = gro;
		consumable.ConsumableType = 0;
		consumable.ConsumableCamera = booster;

		GameObject debris = Obj("Debris", prefabs);
		debris.AddComponent<Rigidbody>();
		debris.AddComponent<ExplodeOnEnter>().GRO = gro;
		// The debris cleanup sets only GRO, leaving usesTimer and time at their defaults, unlike
		// the Particle templates.
		CleanupScript debrisCleanup = debris.AddComponent<CleanupScript>();
		debrisCleanup.GRO = gro;

		GameObject statue = Obj("Statue", level);
		// The statue stands at the player's starting height, 40 units to the right.
		statue.transform.position = new Vector3(40, 5, 0);
		statue.AddComponent<BoxCollider>();
		statue.AddComponent<playonspawn>().audio = Clip("statue");
		GargoyleStatueScript statueScript = statue.AddComponent<GargoyleStatueScript>();
		statueScript.GRO = gro;
		// Three templates in order: heart, coin, powerup. The destroy list is a one-element array
		// holding debris.
		statueScript.spawnObjects = ListOf(heart, coin, powerup);
		statueScript.DestroyObjects = new[] { debris };
		statueScript.PlaySound = true;

		GameObject pixelBlood = Particle("PixelBlood", prefabs, gro);
		pixelBlood.AddComponent<PixelBlood>();
		GameObject bloodPool = Particle("BloodPool", prefabs, gro);
		GameObject fireDeath = Particle("FireDeath", prefabs, gro);
		GameObject arrow = Obj("ArrowProjectile", prefabs);
		arrow.AddComponent<Rigidbody>();
		ArrowProjectileBehaviour arrowFlight = arrow.AddComponent<ArrowProjectileBehaviour>();
		GameObject arrowHead = Obj("Arrow", arrow);
		arrowHead.AddComponent<BoxCollider>().isTrigger = true;
		Arrow arrowHit = arrowHead.AddComponent<Arrow>();
		// The arrow's root and head reference each other: the head links to the root it belongs
		// to, and the flight script on the root follows the head's transform.
		arrowHit.linkedTo = arrow.transform;
		arrowHit.GRO = gro;
		arrowHit.HitBrilevanParticle = Obj("ArrowHit", arrowHead, false);
		arrowFlight.linkedTransform = arrowHead.transform;

		// Types 0, 1 and 2 go to Pikeman, Archer and Knight. Only the archer gets the arrow
		// template, and the other two pass null.
		GameObject pikeman = Enemy("Pikeman", 0, prefabs, gro, soul, bloodPool, fireDeath, pixelBlood, null);
		GameObject archer = Enemy("Archer", 1, prefabs, gro, soul, bloodPool, fireDeath, pixelBlood, arrow);
		GameObject knight = Enemy("Knight", 2, prefabs, gro, soul, bloodPool, fireDeath, pixelBlood, null);
		// The mage gets no pixel blood and the demon gets only the fire death template, each
		// through its own builder.
		GameObject mage = Mage(prefabs, gro, soul, bloodPool, cam);
		GameObject demon = Demon(prefabs, gro, fireDeath);

		Spawner spawner = Obj("Spawner", level).AddComponent<Spawner>();
		spawner.gro = gro;
		// Easy holds the pikeman, medium the archer and mage, hard the knight. Each list holds the
		// templates under Prefabs.
		spawner.enemiesEasySpawner = ListOf(pikeman);
		spawner.enemiesMediumSpawner = ListOf(archer, mage);
		spawner.enemiesHardSpawner = ListOf(knight);

		// The spawner and its two turn points ride with the camera, 30 ahead; the turn points are its
		// siblings, since it moves toward them.
		GameObject demonSpawner = Obj("DemonSpawner", cam);
		demonSpawner.transform.localPosition = new Vector3(30, 8, 0);
		DemonSpawner demons = demonSpawner.AddComponent<DemonSpawner>();
		demons.GRO = gro;
		demons.PrefabToSpawn = demon;
		demons.UpObject = Obj("DemonUp", cam);
		// The turn points are 5 units above (y 13) and below (y 3) the spawner's y of 8, all at x
		// 30.
		demons.UpObject.transform.localPosition = new Vector3(30, 13, 0);
		demons.DownObject = Obj("DemonDown", cam);
		demons.DownObject.transform.localPosition = new Vector3(30, 3, 0);
		// DemonsOnScreen starts as an empty list, with spawnRate 5.
		demons.DemonsOnScreen = new List<GameObject>();
		demons.spawnRate = 5;

		// Widths and guards: plain, knight and mage buildings are 40 wide; archer and window
		// buildings are 30. The window building has no guard.
		GameObject plainBuilding = Building("Building", prefabs, gro, 40, pikeman);
		GameObject archerBuilding = Building("ArcherBuilding", prefabs, gro, 30, archer);
		GameObject knightBuilding = Building("KnightBuilding", prefabs, gro, 40, knight);
		GameObject mageBuilding = Building("MageBuilding", prefabs, gro, 40, mage);
		GameObject windowBuilding = Building("WindowBuilding", prefabs, gro, 30, null);
		// The window sits at the window building's origin. Its three glass particle systems are
		// children, and its trigger, sound, WindowBuildingCode and AddPredator all sit on the
		// window itself.
		GameObject window = Obj("Window", windowBuilding);
		window.AddComponent<BoxCollider>().isTrigger = true;
		window.AddComponent<AudioSource>().clip = Clip("glass");
		WindowTrigger windowTrigger = window.AddComponent<WindowTrigger>();
		windowTrigger.windowParticlesA = Obj("GlassA", window).AddComponent<ParticleSystem>();
		windowTrigger.windowParticlesB = Obj("GlassB", window).AddComponent<ParticleSystem>();
		windowTrigger.windowParticlesC = Obj("GlassC", window).AddComponent<ParticleSystem>();
		window.AddComponent<WindowBuildingCode>().GRO = gro;
		window.AddComponent<AddPredator>().GRO = gro;
		buildingList.firstTwoMinutes = ListOf(plainBuilding, archerBuilding, mageBuilding);
		buildingList.fiveToSevenMinutes = ListOf(windowBuilding, archerBuilding, knightBuilding);
		// BuildingObjects is the same list instance as firstTwoMinutes, not a copy, so adding to
		// either one shows through both.
		buildingList.BuildingObjects = buildingList.firstTwoMinutes;

		GameObject start = Building("StartBuilding", level, gro, 40, null);
		// At y -5.8 the roof collider's centre is at world 4.2 and its top face at 4.7, just under
		// the player's 5. The spawn point lands at world 6.0.
		start.transform.position = new Vector3(0, -5.8f, 0);

		// ---- interface ----
		GameObject uiRoot = Obj("UI Root");
		GameObject inGameUI = Obj("In Game UI (2D)", uiRoot);
		InGameController inGame = inGameUI.AddComponent<InGameController>();
		// The in-game panel is tagged, and its GamePanel is reachable from gro and from the
		// Respawner.
		GameObject inGamePanel = Obj("InGamePanel", inGameUI, tag: "InGamePanel");
		GamePanel gamePanel = inGamePanel.AddComponent<GamePanel>();
		gro.gamepanel = gamePanel;
		respawner.inGamePanel = inGamePanel;

		GameObject jumpButton = SlidingButton("Jump Button", inGamePanel);
		JumpAction jump = Obj("JumpAction", jumpButton).AddComponent<JumpAction>();
		jump.usesArcadeInput = true;
		GameObject slashButton = SlidingButton("Slash Button", inGamePanel);
		SlashAction slash = Obj("SlashAction", slashButton).AddComponent<SlashAction>();
		slash.usesArcadeInput = true;
		// The chained assignments give jump and slash the same two hint transforms: JumpHint as A
		// and SlashHint as B.
		jump.linkedTransformA = slash.linkedTransformA = Obj("JumpHint", inGamePanel).transform;
		jump.linkedTransformB = slash.linkedTransformB = Obj("SlashHint", inGamePanel).transform;
		gamePanel.JumpButton = jumpButton.transform;
		gamePanel.AttackButton = slashButton.transform;

		GameObject health = SlidingButton("Health", inGamePanel);
		HealthBarScript healthBar = health.AddComponent<HealthBarScript>();
		healthBar.RedOutline = Obj("RedOutline", health).transform;
		healthBar.HealthBar = Obj("HealthBar", health).transform;
		// The UISlider sits on the HealthBar child, not on the Health button.
		healthBar.HealthBar.gameObject.AddComponent<UISlider>();
		gamePanel.HealthTransform = health.transform;
		GameObject score = SlidingButton("Score", inGamePanel);
		// The score label reads from the stat holder given here; the coin count gets gh.
		Label("ScoreLabel", score).gameObject.AddComponent<LinkToCurrentScore>().PSH = psh;
		gamePanel.ScoreTransform = score.transform;
		Label("SoulCount", inGamePanel).gameObject.AddComponent<LinkToSoulCount>();
		Label("CoinCount", inGamePanel).gameObject.AddComponent<CoinCounterLink>().GH = gh;
		Label("HighScoreLabel", inGamePanel).gameObject.AddComponent<LinkToHighScore>();

		GameObject killPanel = Obj("KillPanel", inGamePanel);
		KillCounter kills = killPanel.AddComponent<KillCounter>();
		GameObject killCount = Label("KillCount", killPanel).gameObject;
		// The kill count label shakes at magnitude 0.2 and also carries a colour tween.
		killCount.AddComponent<VibrationTween>().magnitude = 0.2f;
		killCount.AddComponent<ColourTween>();
		kills.killCounterObject = killCount;
		kills.wordDisplayObject = Label("KillWord", killPanel).gameObject;
		kills.hitObject = Obj("HitMarker", killPanel, false);
		kills.inPos = Obj("KillIn", inGamePanel);
		kills.outPos = Obj("KillOut", inGamePanel);
		// inPos stays at the panel origin and outPos is one unit to its right.
		kills.outPos.transform.localPosition = new Vector3(1, 0, 0);
		gro.KillCounter = kills;
		gamePanel.KillTransform = Obj("KillHint", inGamePanel).transform;

		ScorePopinAdd popin = Obj("ScorePopin", inGamePanel).AddComponent<ScorePopinAdd>();
		// The popin label starts inactive, carries disableEventually, and its ScorePopinAdd is
		// stored on the stat holder as spa.
		popin.ScoreLabel = Label("PopinLabel", popin.gameObject, false);
		popin.ScoreLabel.gameObject.AddComponent<disableEventually>();
		psh.spa = popin;

		GameObject bloodrush = Obj("Bloodrush", inGamePanel);
		BloodrushCounter rushCounter = bloodrush.AddComponent<BloodrushCounter>();
		rushCounter.CounterObjects = new List<GameObject>();
		// Counters Counter1 to Counter9 start inactive, each with a TweenScaleScript at Rate 2,
		// and fill CounterObjects at indices 0 to 8.
		for (int i = 1; i <= 9; i++)
		{
			GameObject counter = Obj("Counter" + i, bloodrush, false);
			counter.AddComponent<TweenScaleScript>().Rate = 2;
			rushCounter.CounterObjects.Add(counter);
		}
		rushCounter.CounterAudio = ListOf(Clip("count1"), Clip("count2"));
		GameObject rageBurst = Obj("RageBurst", bloodrush, false);
		rageBurst.AddComponent<MeshRenderer>();
		// The rage burst is an inactive child playing four frames, rageburst0 to rageburst3.
		AnimatedParticleDisable burst = rageBurst.AddComponent<AnimatedParticleDisable>();
		burst.Sprites = Frames("rageburst", 4);
		rushCounter.other = burst;
		GameObject rushLabel = Obj("BloodrushLabel", bloodrush, false);
		BloodrushCounterLabel rushLabels = rushLabel.AddComponent<BloodrushCounterLabel>();
		// Front and back labels are both fading sprites that start red. The label object holding
		// them starts inactive.
		rushLabels.FrontLabel = FadingSprite("BloodrushFront", rushLabel);
		rushLabels.BackLabel = FadingSprite("BloodrushBack", rushLabel);
		rushLabel.AddComponent<disableEventually>();
		rushCounter.BloodrushLabel = rushLabel;
		gro.BloodRushCounter = rushCounter;

		SpecialSliderTriggers specials = Obj("SpecialNotices", inGamePanel).AddComponent<SpecialSliderTriggers>();
		specials.GRO = gro;
		// Both notices start inactive as children of the notice holder.
		specials.ShoryukenNotice = Obj("ShoryukenNotice", specials.gameObject, false);
		specials.RoastyNotice = Obj("RoastyNotice", specials.gameObject, false);
		gro.SST = specials;

		PowerupSelect powerups = Obj("Powerups", inGamePanel).AddComponent<PowerupSelect>();
		powerups.GRO = gro;
		// Icon order in the array: 0 StoneSkin, 1 SuperFlight, 2 SoulAttract, 3 SoulDouble, 4
		// NoPowerup.
		powerups.listOfSprites = new[] { Obj("StoneSkinIcon", powerups.gameObject), Obj("SuperFlightIcon", powerups.gameObject), Obj("SoulAttractIcon", powerups.gameObject), Obj("SoulDoubleIcon", powerups.gameObject), Obj("NoPowerupIcon", powerups.gameObject) };

		// merchant and ad panels are active at load so the ad manager finds them; HideMerch hides them
		GameObject merchant = Obj("Merchant Panel", uiRoot);
		GameObject watchAd = Button("WatchAdButton", merchant);
		Button("CloseMerchant", merchant).AddComponent<popuppanelclose>();
		Obj("WatchAdImage", merchant);
		foreach (string pack in new[] { "Small", "Medium", "Large", "Massive" })
		{
			IAPButton packButton = Button(pack + "CoinPackButton", merchant).AddComponent<IAPButton>();
			// Product ids are the pack name in lower case plus a suffix, for example "Massive"
			// gives "massive_coin_pack". ToLowerInvariant keeps the result the same under any
			// culture.
			packButton.productId = pack.ToLowerInvariant() + "_coin_pack";
			// All four buttons report success and failure to the same two billing methods.
			packButton.onPurchaseComplete = billing.OnPurchaseComplete;
			packButton.onPurchaseFailed = billing.OnPurchaseFailure;
		}
		GameObject merchantBack = Obj("MerchantPanel_UI", uiRoot);
		gro.merchantPanelMain = merchant;
		gro.merchantPanelBack = merchantBack;
		gro.startBlackImg = Obj("StartBlack", uiRoot);
		// FadeIn starts inactive and is held by HideMerchPanel. StartBlack stays active.
		Obj("HideMerch", uiRoot).AddComponent<HideMerchPanel>().fadeInObj = Obj("FadeIn", uiRoot, false);
		GameObject gameOverAd = Button("WatchAd_GameOverPanel", uiRoot);
		// Both ad-related panels get TweenPosition components added disabled.
		Disabled(gameOverAd.AddComponent<TweenPosition>());
		GameObject reward = Obj("GoldRewardPanel", uiRoot);
		Disabled(reward.AddComponent<TweenPosition>());
		Disabled(reward.AddComponent<TweenPosition>());
		reward.AddComponent<AudioSource>();
		// The reward panel carries its own AudioSource next to the sound player, which is given
		// the "gold" clip.
		reward.AddComponent<UIPlaySoundSimple>().soundToPlay = Clip("gold");

		GameObject loading = Obj("LoadingIcon", uiRoot, tag: "LoadingIcon");
		loading.AddComponent<MeshRenderer>();
		// The loading frames start disabled and loop four frames.
		AnimatedParticle loadingFrames = Disabled(loading.AddComponent<AnimatedParticle>());
		loadingFrames.Sprites = Frames("loading", 4);
		loadingFrames.Loop = true;
		// This LoadingIconScript is later handed to the skill purchase button, the shop's continue
		// button and the start button.
		LoadingIconScript loadingIcon = loading.AddComponent<LoadingIconScript>();
		loading.AddComponent<TimeoutScript>();

		// ---- pause, help, quit ----
		GameObject pausePanel = Obj("PausePanel", uiRoot);
		pausePanel.AddComponent<UIAnchor>();
		UIPanelSlider pauseSlider = pausePanel.AddComponent<UIPanelSlider>();
		pauseSlider.inPos = new Vector2(0, 0);
		// The pause panel's slide positions run along y: in at 0, out at 400, and the further
		// ExOutPos at 800.
		pauseSlider.outPos = new Vector2(0, 400);
		pauseSlider.ExOutPos = new Vector2(0, 800);
		pauseSlider.isInGame = true;
		GameObject pauseButton = Button("PauseButton", inGamePanel);
		GameObject resumeButton = Button("ResumeButton", inGamePanel, false);
		ButtonShowHide pause = pauseButton.AddComponent<ButtonShowHide>();
		// The chain sets both flags true on the pause button. The resume button sets only isPause,
		// leaving setVal at its default.
		pause.setVal = pause.isPause = true;
		// Each button's LinkedButton is the other, and both share the pause panel. The resume
		// button starts inactive.
		pause.LinkedButton = resumeButton.transform;
		pause.LinkedPanel = pausePanel.transform;
		pause.GRO = gro;
		ButtonShowHide resume = resumeButton.AddComponent<ButtonShowHide>();
		resume.isPause = true;
		resume.LinkedButton = pauseButton.transform;
		resume.LinkedPanel = pausePanel.transform;
		resume.GRO = gro;

		// The help panel is built as a Button, so it has its own collider, and it starts inactive.
		GameObject helpPanel = Button("HelpPanel", uiRoot, false);
		helpPanel.AddComponent<helpMenuDeactivate>();
		GameObject movesPanel = Obj("MovesPanel", helpPanel, false);
		GameObject tipsPanel = Obj("TipsPanel", helpPanel, false);
		GameObject htpPanel = Obj("HowToPlayPanel", helpPanel, false);
		MovesButton moves = Button("MovesButton", helpPanel).AddComponent<MovesButton>();
		// All three help buttons get the same three panels, each of which starts inactive.
		moves.MovesPanel = movesPanel; moves.TipsPanel = tipsPanel; moves.htpPanel = htpPanel;
		TipsButton tips = Button("TipsButton", helpPanel).AddComponent<TipsButton>();
		tips.MovesPanel = movesPanel; tips.TipsPanel = tipsPanel; tips.htpPanel = htpPanel;
		HTPButton htp = Button("HTPButton", helpPanel).AddComponent<HTPButton>();
		htp.MovesPanel = movesPanel; htp.TipsPanel = tipsPanel; htp.htpPanel = htpPanel;
		Button("HelpButton", pausePanel).AddComponent<helpButtonScript>().HTPPanel = helpPanel;

		GameObject quitPanel = Obj("QuitPanel", uiRoot, false);
		// Cancel points back at the quit panel that contains it.
		Button("CancelQuit", quitPanel).AddComponent<CancelQuit>().other = quitPanel;
		Button("QuitButton", quitPanel).AddComponent<quitbutton>();
		quitandroid quitWatch = Obj("QuitWatcher", uiRoot).AddComponent<quitandroid>();
		quitWatch.QuitPanel = quitPanel;
		// The watcher is active at load and holds the inactive quit panel and the camera's
		// slide-in component.
		quitWatch.other = camSlide;
		GameObject popup = Obj("Popup", uiRoot, false);
		Button("PopupClose", popup).AddComponent<popuppanelclose>();
		Button("RateButton", pausePanel).AddComponent<OpenURLAction>().AndroidURL = "market://details";

		GameObject musicToggle = Button("MusicToggle", pausePanel);
		musicToggle.AddComponent<UICheckbox>();
		MusicButtonScript musicButton = musicToggle.AddComponent<MusicButtonScript>();
		musicButton.gh = gh;
		// gh.m is the MusicSetting instance created on the GLOBAL object, so the button shares
		// that one object rather than a new setting.
		musicButton.m = gh.m;
		mutemusic muting = music.AddComponent<mutemusic>();
		muting.EnabledButton = Obj("MuteAll", uiRoot, false);
		// The chain points both slots at the one music button. The game music's mute component
		// below is wired the same way and shares the MuteAll object.
		muting.One = muting.Two = musicButton;
		MuteBasedOnActiveOther muteOnPause = Obj("MenuSounds", cam).AddComponent<MuteBasedOnActiveOther>();
		muteOnPause.gameObject.AddComponent<AudioSource>();
		// The menu sounds object is a camera child watching the help and quit panels, both
		// inactive at load.
		muteOnPause.otherGameObject = helpPanel;
		muteOnPause.SecondOtherObject = quitPanel;
		GameObject gameMusic = Obj("GameMusic", cam);
		gameMusic.AddComponent<AudioSource>();
		mutemusic gameMuting = gameMusic.AddComponent<mutemusic>();
		gameMuting.EnabledButton = muting.EnabledButton;
		gameMuting.One = gameMuting.Two = musicButton;
		gameMusic.AddComponent<GameMusicHandler>().musicObject = gameMuting;

		// ---- revive and game over ----
		GameObject revivePanel = Obj("RevivePanel", uiRoot, false);
		GameObject gameOver = Obj("GameOverPanel", uiRoot, false);
		// The revive timer's PurchasePanel is the merchant panel, the same one ReviveNumbers gets
		// as CoinPurchasePanel.
		RevivePanel reviveTimer = revivePanel.AddComponent<RevivePanel>();
		reviveTimer.PurchasePanel = merchant;
		GameObject reviveNumbers = Obj("ReviveNumbers", revivePanel);
		ReviveNumbers numbers = reviveNumbers.AddComponent<ReviveNumbers>();
		numbers.gameObjects = new GameObject[9];
		// Num1 to Num9 are inactive children stored at indices 0 to 8.
		for (int i = 0; i < 9; i++) numbers.gameObjects[i] = Obj("Num" + (i + 1), reviveNumbers, false);
		numbers.StatPanel = gameOver;
		numbers.Position = Obj("NumberPos", reviveNumbers);
		numbers.CoinPurchasePanel = merchant;
		numbers.magnitude = 0.2f;
		reviveTimer.reviveNumbers = reviveNumbers;
		GameObject countdown = Obj("ReviveCountDown", uiRoot, false);
		TweenScale countdownTween = countdown.AddComponent<TweenScale>();
		countdownTween.duration = 1.5f;
		countdownTween.eventReceiver = player;
		// The scale tween lasts 1.5 and names "Respawn" as the function to call on the player
		// object when it finishes; the Respawner sits on that object.
		countdownTween.callWhenFinished = "Respawn";
		countdown.AddComponent<disableEventually>();
		ContinueYes continueYes = Button("ContinueYes", revivePanel).AddComponent<ContinueYes>();
		continueYes.Player = respawner;
		continueYes.ReviveCountDown = countdown;
		continueYes.GRO = gro;
		ContinueYes continueFree = Button("ContinueFree", revivePanel).AddComponent<ContinueYes>();
		continueFree.Player = respawner;
		continueFree.ReviveCountDown = countdown;
		continueFree.GRO = gro;
		// The two continue buttons are wired identically except that this one sets freeContinue.
		continueFree.freeContinue = true;
		ContinueNo continueNo = Button("ContinueNo", revivePanel).AddComponent<ContinueNo>();
		continueNo.StatHolder = gameOver;
		continueNo.GRO = gro;
		Button("ContinueWatchAd", revivePanel).AddComponent<ContinueWatchAd>();
		// Revive and game-over panels are shared by the stat holder, the Respawner, billing, the
		// in-game controller and the pause slider.
		psh.RevivePanel = revivePanel;
		psh.statsPanel = gameOver;
		respawner.DeathPanel = revivePanel;
		billing.contYes = continueYes;
		inGame.GameOverPanel = gameOver;
		pauseSlider.Revive = revivePanel;
		pauseSlider.ReviveTwo = gameOver;

		DeathTally tally = gameOver.AddComponent<DeathTally>();
		tally.GRO = gro;
		tally.pausePanel = pausePanel;
		tally.revivePanel = revivePanel;
		tally.tallyStrings = new List<GameObject>();
		foreach (string kind in new[] { "Pikemen", "Archers", "Knights", "Sorcerers", "Demons", "Distance" })
			tally.tallyStrings.Add(Label("Tally" + kind, gameOver).gameObject);
		// The two lists line up by index: TallyPikemen with 100, Archers 250, Knights 500,
		// Sorcerers 750, Demons 150 and Distance 1.
		tally.TallyMultipliers = ListOf(100, 250, 500, 750, 150, 1);
		tally.ScoreString = Label("TallyScore", gameOver).gameObject;
		tally.countDownRate = 0.01f;
		tally.TimerBetweenCounts = 0.1f;
		GameObject upgradesNotice = Obj("NewUpgrades", gameOver);
		upgradesNotice.AddComponent<BoxCollider>();
		upgradesNotice.AddComponent<UIPanel>();
		NewUpgradesAvailableScript nuas = upgradesNotice.AddComponent<NewUpgradesAvailableScript>();
		nuas.SoundOne = Clip("upgrade1");
		nuas.SoundTwo = Clip("upgrade2");
		// The upgrades notice carries its own UIPanel and collider, and timerLeft starts at 0.
		nuas.timerLeft = 0;
		tally.NUAS = nuas;
		GameObject banner = Obj("HighScoreBanner", gameOver, false);
		FBHighScoreScripts bannerScript = banner.AddComponent<FBHighScoreScripts>();
		// Each banner list holds one inactive child: new high score, friends' high score and local
		// score.
		bannerScript.newHighScoreList = ListOf(Obj("NewHighScore", banner, false));
		bannerScript.highScoreList = ListOf(Obj("FriendsHighScore", banner, false));
		bannerScript.otherList = ListOf(Obj("LocalScore", banner, false));
		tally.HighScoreString = bannerScript;
		GameObject replay = Button("ReplayButton", gameOver, false);
		replay.AddComponent<UIButtonMessage>().target = gameOver;
		// GetComponent returns the message added just above, as it is the only one on the object
		// at this point. A second message component is added after it.
		replay.GetComponent<UIButtonMessage>().functionName = "Replay";
		UIButtonMessage reload = replay.AddComponent<UIButtonMessage>();
		reload.target = gameOver;
		reload.functionName = "GoToMainManu";
		GameObject toMenu = Button("MainMenuButton", gameOver, false);
		UIButtonMessage menuMessage = toMenu.AddComponent<UIButtonMessage>();
		menuMessage.target = gameOver;
		menuMessage.functionName = "GoToMainManu";
		GameObject skipTally = Button("SkipTally", gameOver);
		UIButtonMessage skipMessage = skipTally.AddComponent<UIButtonMessage>();
		skipMessage.target = gameOver;
		skipMessage.functionName = "Skip";
		// Banner, replay and menu buttons start inactive and are in the enable list. The skip
		// button starts active and is the only item in the disable list.
		tally.WhatToEnableAfterwards = ListOf(banner, replay, toMenu);
		tally.WhatToDisableAfterwards = ListOf(skipTally);
		GameObject skipMenuPrefab = Obj("SkipMenu", prefabs);
		skipMenuPrefab.AddComponent<SkipMenu>();
		// The SkipMenu template lives under Prefabs and is shared with the restart button's
		// script.
		tally.skipObject = skipMenuPrefab;
		DecideText credits = Obj("CreditsDisplay", gameOver).AddComponent<DecideText>();
		credits.GH = gh;
		// Two display choices hang under the credits display: the infinite marker and the credit
		// count label.
		credits.Infinity = Obj("InfiniteCredits", credits.gameObject);
		credits.Credit = Label("CreditCount", credits.gameObject).gameObject;
		creditDisab unlimitedNote = Obj("BuyCreditsNote", gameOver).AddComponent<creditDisab>();
		unlimitedNote.GRO = gro;
		unlimitedNote.setVal = true;
		// The note's other object starts inactive, and setVal is true.
		unlimitedNote.other = Obj("UnlimitedNote", gameOver, false);

		GameObject restartButton = Button("RestartButton", pausePanel);
		// Both pause-panel buttons set STATIC on their ButtonScript. Their RestartGameScript sits
		// on a child object.
		restartButton.AddComponent<ButtonScript>().STATIC = true;
		RestartGameScript restart = Obj("Restart", restartButton).AddComponent<RestartGameScript>();
		restart.skipObject = skipMenuPrefab;
		GameObject quitRunButton = Button("QuitRunButton", pausePanel);
		quitRunButton.AddComponent<ButtonScript>().STATIC = true;
		RestartGameScript quitRun = Obj("ToMenu", quitRunButton).AddComponent<RestartGameScript>();
		// Only the quit-run script sets goToMenu, and only the restart script gets skipObject.
		quitRun.goToMenu = true;
		GameObject loadLevel = Obj("LoadLevelObject", uiRoot, false);
		loadLevel.AddComponent<MeshRenderer>();
		LoadGameAsync loader = loadLevel.AddComponent<LoadGameAsync>();
		loader.ReloadLevel = true;
		loader.set = loadLevel.AddComponent<AlphaSet>();
		loader.SplatterBlood = Obj("LoadingBlood", loadLevel).AddComponent<UIFilledSprite>();
		loader.AnimRate = 4;
		loader.thingsToDisable = ListOf(inGamePanel);
		// Both scripts share one inactive loading object. Its loader reloads the level, animates
		// at rate 4 and lists the in-game panel among the things to disable.
		restart.LoadLevelObject = quitRun.LoadLevelObject = loadLevel;

		// ---- leaderboards ----
		GameObject leaderboard = Obj("LeaderboardPanel", uiRoot, false);
		LeaderBoardSelector selector = leaderboard.AddComponent<LeaderBoardSelector>();
		selector.leaderBoardPanels = new List<GameObject>();
		// Rows Row0 to Row10, eleven in all, each with name, points and place labels, are added to
		// leaderBoardPanels in order.
		for (int i = 0; i < 11; i++)
		{
			GameObject row = Obj("Row" + i, leaderboard);
			LeaderBoardObject rowScript = row.AddComponent<LeaderBoardObject>();
			rowScript.nameLabel = Label("Name", row);
			rowScript.scoreLabel = Label("Points", row);
			rowScript.placeLabel = Label("Place", row);
			selector.leaderBoardPanels.Add(row);
		}
		// The close button and the menu's open button both target this panel and selector. Only
		// the open button sets setVal.
		ToggleLeaderBoard closeBoard = Button("LeaderboardClose", leaderboard).AddComponent<ToggleLeaderBoard>();
		closeBoard.LinkedObject = leaderboard;
		closeBoard.CalledObject = selector;
		HighScoreLoadup loadup = Obj("HighScoreLoader", gameOver).AddComponent<HighScoreLoadup>();
		loadup.timerBeforeHighScore = 1;
		loadup.LinkedObject = leaderboard;
		loadup.CalledObject = selector;
		// Friends and local board objects are inactive children of the game-over panel, one in
		// each array.
		loadup.setObjects = new[] { Obj("FriendsBoard", gameOver, false) };
		loadup.otherObjects = new[] { Obj("LocalBoard", gameOver, false) };
		tally.HSL = loadup;
		for (int i = 0; i < 3; i++)
		{
			GameObject slot = Obj("TopSlot" + i, leaderboard);
			HighScoreDisplayScript display = slot.AddComponent<HighScoreDisplayScript>();
			// The three top slots get positions 0, 1 and 2 in creation order.
			display.position = i;
			display.DP = Obj("Picture", slot);
			display.DP.AddComponent<UITexture>();
			display.Score = Label("Score", slot).gameObject;
			display.Name = Label("Name", slot).gameObject;
			display.DefaultFBTex = Tex("defaultprofile");
		}

		// ---- skill shop ----
		GameObject sidePanel = Obj("SidePanel", uiRoot);
		sidePanel.AddComponent<UIAnchor>();
		UIPanelSlider sideSlider = sidePanel.AddComponent<UIPanelSlider>();
		sideSlider.inPos = new Vector2(0, 0);
		// The side panel slides along x: in at 0, out at -300. isIn marks it as starting in.
		sideSlider.outPos = new Vector2(-300, 0);
		sideSlider.isIn = true;
		GameObject levelUp = Obj("LevelUpPanel", uiRoot);
		LevelUpSlideIn panelSlide = levelUp.AddComponent<LevelUpSlideIn>();
		panelSlide.IsMainPanel = true;
		// PanelStart links the side panel to the level-up panel's slide-in, whose IsMainPanel is
		// set. The camera's copy has IsMainCam set instead.
		sidePanel.AddComponent<PanelStart>().LUSI = panelSlide;
		GameObject upgrades = Button("UpgradesButton", sidePanel);
		upgrades.tag = "UPGRADEBUTTON";
		Upgrades_Button_Script upgradesScript = upgrades.AddComponent<Upgrades_Button_Script>();
		upgradesScript.linkedTransform = sidePanel.transform;
		upgradesScript.HideButtonTransform = Obj("UpgradesHide", sidePanel).transform;
		upgradesScript.ShowButtonTransform = Obj("UpgradesShow", sidePanel, false).transform;
		// The upgrades button's forceshift holds both slide-ins, the camera's and the level-up
		// panel's.
		forceshift shift = upgrades.AddComponent<forceshift>();
		shift.lusi1 = camSlide;
		shift.lusi2 = panelSlide;
		// Upgrades_button_script and Upgrades_Button_Script are distinct types, since C# names are
		// case-sensitive. This one shares the first button's hide and show transforms and adds the
		// level-up panel as OtherTransform.
		Upgrades_button_script sideUpgrades = Button("SideUpgradesButton", sidePanel).AddComponent<Upgrades_button_script>();
		sideUpgrades.OtherTransform = levelUp.transform;
		sideUpgrades.linkedTransform = sidePanel.transform;
		sideUpgrades.HideButtonTransform = upgradesScript.HideButtonTransform;
		sideUpgrades.ShowButtonTransform = upgradesScript.ShowButtonTransform;

		GameObject grid = Obj("SkillGrid", levelUp);
		SkillButtonGrid skillGrid = grid.AddComponent<SkillButtonGrid>();
		for (int i = 1; i <= 11; i++)
		{
			GameObject skill = Button("Skill" + i, grid);
			UISprite icon = Obj("Icon", skill).AddComponent<UISprite>();
			UIImageButton image = skill.AddComponent<UIImageButton>();
			image.target = icon;
			// For i = 3 the sprites are "skill3", "skill3_known" and "skill3_locked".
			// AssignedSkillNumber runs 1 to 11, matching the names.
			image.normalSprite = "skill" + i;
			image.hoverSprite = "skill" + i + "_known";
			image.disabledSprite = "skill" + i + "_locked";
			skill.AddComponent<SkillButtonScript>().AssignedSkillNumber = i;
		}
		GameObject skillInfo = Obj("SkillInfo", levelUp, tag: "SkillInfo");
		SkillInformationPanel infoPanel = skillInfo.AddComponent<SkillInformationPanel>();
		infoPanel.nameLabel = Label("SkillName", skillInfo);
		infoPanel.costLabel = Label("SkillCost", skillInfo);
		GameObject buy = Button("BuySkill", levelUp);
		buy.AddComponent<UIButton>();
		buy.AddComponent<UIImageButton>();
		BuySelectedSkill buySkill = buy.AddComponent<BuySelectedSkill>();
		// The buy button is linked to the info panel, the skill grid and the loading icon. The
		// info panel links back to it through buyButton.
		buySkill.siP = infoPanel;
		buySkill.GRO = gro;
		buySkill.SBG = skillGrid;
		buySkill.lis = loadingIcon;
		buySkill.Upgraded = Obj("UpgradedNotice", levelUp, false);
		buySkill.Upgraded.AddComponent<disableEventually>();
		infoPanel.buyButton = buySkill;
		// Billing gets the same grid and the same inactive Upgraded notice as the buy button.
		billing.skillbuttongrid = skillGrid;
		billing.UpgradedObject = buySkill.Upgraded;
		LevelUp_ExitScript exit = Button("LevelUpExit", levelUp).AddComponent<LevelUp_ExitScript>();
		exit.linkedTransform = sidePanel.transform;
		exit.OtherTransform = levelUp.transform;
		exit.LUSI = panelSlide;
		exit.ExitPanel = Obj("ExitPanel", levelUp, false);
		GameObject upgradeReturn = Obj("UpgradeReturn", prefabs);
		upgradeReturn.AddComponent<UpgradeReturn>();
		// The menu-return button holds the UpgradeReturn template from Prefabs, not a live object.
		Button("ReturnToMenu", levelUp).AddComponent<UpgradesReturnMenuButton>().prefabObject = upgradeReturn;
		Button("UnlockAllButton", levelUp).AddComponent<UnlockAllButton>().GRO = gro;

		// ---- the pre-run power-up shop ----
		GameObject shop = Obj("ConsumablePanel", uiRoot, false, "ConsumablePanel");
		GameObject pane = Obj("ConsumablePane", shop);
		ConsumablePane paneScript = pane.AddComponent<ConsumablePane>();
		paneScript.text = Label("Description", pane, false);
		paneScript.displayObjects = new GameObject[4];
		GameObject shopContinue = Button("ConsumeContinue", shop);
		string[] shopNames = { "StoneSkinButton", "SuperFlightButton", "SoulDoubleButton", "SoulAttractButton" };
		GameObject[] shopButtons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			paneScript.displayObjects[i] = Obj(shopNames[i] + "Info", pane, false);
			shopButtons[i] = Button(shopNames[i], shop);
			ConsumableButton cb = shopButtons[i].AddComponent<ConsumableButton>();
			// AssignedSkill runs 1 to 4 while displayObjects and shopButtons use 0 to 3, so the
			// button at index 2, SoulDoubleButton, has skill 3. Every button points at the
			// continue button.
			cb.AssignedSkill = i + 1;
			cb.assignedObject = shopContinue;
			cb.Highlight = Obj("Highlight", shopButtons[i], false);
		}
		Consumablecontinue shopBuy = shopContinue.AddComponent<Consumablecontinue>();
		// The continue button gets the four shop buttons in the same order as shopNames.
		shopBuy.gameObjects = shopButtons;
		shopBuy.WindowObject = paneScript;
		shopBuy.LoadingIcon = loadingIcon;
		shopBuy.PanelToEnable = merchant;
		billing.ConsumableContinue = shopBuy;
		// The shop object is shared by gh, the pause slider, the purchases dialog, the pause
		// enterer and the camera script below.
		gh.Consumables = shop;
		pauseSlider.Consumables = shop;
		PurchasesDialogOpen purchases = Button("PurchasesButton", levelUp).AddComponent<PurchasesDialogOpen>();
		purchases.other = Obj("PurchasesDialog", levelUp, false);
		BuySkillButtonAction quickBuy = Button("BuyWingBlock", purchases.other).AddComponent<BuySkillButtonAction>();
		quickBuy.linkedTransform = skillInfo.transform;
		// The quick-buy button holds the skill information transform and the skill name "Wing
		// Block".
		quickBuy.linkedSkillName = "Wing Block";
		purchases.lusi = panelSlide;
		purchases.pc = pc;
		purchases.ConsumableObject = shop;
		PausePanelEnterer enterer = Button("PauseEnter", uiRoot).AddComponent<PausePanelEnterer>();
		enterer.ups = pauseSlider;
		enterer.OtherObject = shop;
		// The enterer holds the pause slider plus the shop and revive panels, both inactive at
		// load.
		enterer.SecondOtherObject = revivePanel;

		// ---- the main menu: its own root, as StartPress hides its root when the run starts ----
		GameObject menu = Obj("MainMenu");
		gh.MainMenu = menu;
		cs.OtherEnabled = menu;
		cs.OtherEnabled2 = shop;
		// The lightning script's first link is filled only now, because the menu did not exist
		// when the lightning was built.
		bolts.otherObjectOne = menu;
		GameObject startButton = Button("StartButton", menu);
		startButton.AddComponent<UIImageButton>();
		startButton.AddComponent<AudioSource>();
		StartPress startPress = startButton.AddComponent<StartPress>();
		startPress.GRO = gro;
		startPress.PanelToActivate = Obj("StartFlash", uiRoot, false);
		startPress.PanelToActivate.AddComponent<disableEventually>();
		startPress.DisableOther = Obj("StartEffects", uiRoot, false);
		// The chain stores the same LoadingIconScript in both fields.
		startPress.loadScript = startPress.LIS = loadingIcon;
		startPress.SelfPanel = menu;
		startPress.PopupDialog = popup;
		startPress.StartbuttonClip = Clip("start");
		startPress.LightningClip = Clip("lightning");
		panelSlide.StartButton = startButton.transform;
		// The level-up slide-in gets the start button's transform and an InsertCoinButton
		// transform from the menu.
		panelSlide.InsertCoinButton = Obj("InsertCoinButton", menu).transform;

		Button("FacebookButton", menu).AddComponent<FacebookConnectorButton>();
		GameObject loggedIn = Obj("FacebookLoggedIn", menu, false);
		GameObject loggedOut = Obj("FacebookLoggedOut", menu);
		facebookbuttonshower showIn = loggedIn.AddComponent<facebookbuttonshower>();
		showIn.HasToBeLoggedIn = true;
		showIn.other = loggedOut;
		// Logged-in starts inactive with HasToBeLoggedIn set, and logged-out starts active. Each
		// names the other as its other object.
		loggedOut.AddComponent<facebookbuttonshower>().other = loggedIn;
		Obj("FacebookPopup", menu).AddComponent<facebookpopuppanel>();
		GameObject picture = Obj("ProfilePicture", menu);
		picture.AddComponent<UITexture>();
		FacebookProfileShower pictureShower = picture.AddComponent<FacebookProfileShower>();
		// The picture shower gets the book connector from the GLOBAL object, with a noprofile
		// texture as its other texture.
		pictureShower.gbc = book;
		pictureShower.otherTexture = Tex("noprofile");
		ToggleLeaderBoard openBoard = Button("LeaderboardButton", menu).AddComponent<ToggleLeaderBoard>();
		openBoard.LinkedObject = leaderboard;
		openBoard.CalledObject = selector;
		// setVal is set on the menu's open button, while the close button on the leaderboard
		// leaves it at its default.
		openBoard.setVal = true;
		Button("GooglePlayButton", menu).AddComponent<GooglePlaySignIn>().at = tracker;
		Button("GoogleSignIn", menu).AddComponent<GoogleSignInScript>().AT = tracker;
		Button("CreditsButton", menu).AddComponent<CreditsButton>().SetLevel = Credits;
		GameObject scores = Obj("HighScores", menu);
		HighScoreConnector scoreTable = scores.AddComponent<HighScoreConnector>();
		scoreTable.ObjectName = "GameScore";
		scoreTable.HighScoreList = new List<ProfileHighScore>();
		// Both buttons send their message to the HighScores object, where HighScoreConnector sits.
		MessageButton("RefreshScores", menu, scores, "RefreshLeaderBoard");
		MessageButton("CancelScores", menu, scores, "CancelTasks");

		// ---- ads ----
		GameObject ads = Obj("AdManager");
		AdManager adManager = ads.AddComponent<AdManager>();
		adManager.tweenPos = new TweenPosition[1];
		adManager.CoinAmount = 100;
		adManager.adTimer = 10;
		// CoinAmount 100, adTimer 10, one interstitial per 3 games, shown after a delay of 2.
		adManager.gamesPerInterstitial = 3;
		adManager.showInterstitialDelay = 2;
		// The watch-ad button was built with the merchant panel. Here it gets a message naming
		// "WatchAd" on the ad manager's object.
		MessageButton(watchAd, ads, "WatchAd");
		Obj("SimpleAds").AddComponent<SimpleAds>();

		// ---- the NGUI inventory example ----
		GameObject demo = Obj("Equipment Demo");
		InvDatabase database = Obj("ItemDatabase", demo).AddComponent<InvDatabase>();
		database.items = new List<InvBaseItem>();
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body };
		string[] itemNames = { "Sword", "Shield", "Armor" };
		for (int i = 0; i < 3; i++)
			database.items.Add(new InvBaseItem { name = itemNames[i], slot = slots[i], attachment = Obj(itemNames[i] + "Model", prefabs) });
		GameObject character = Obj("Character", demo);
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 0, 1 };
		for (int i = 0; i < 3; i++)
			Obj(slots[i] + "Point", character).AddComponent<InvAttachmentPoint>().slot = slots[i];
		for (int i = 0; i < 3; i++)
		{
			// Each equipment slot is a button named after its enum value, such as "WeaponSlot",
			// holding the one shared InvEquipment and its own label.
			UIEquipmentSlot equipSlot = Button(slots[i] + "Slot", demo).AddComponent<UIEquipmentSlot>();
			equipSlot.equipment = equipment;
			equipSlot.slot = slots[i];
			equipSlot.label = Label("Label", equipSlot.gameObject);
		}
		UIStorageSlot storageSlot = Button("StorageSlot", demo).AddComponent<UIStorageSlot>();
		// The storage slot's UIItemStorage sits on a separate Storage object, not on the slot
		// button.
		storageSlot.storage = Obj("Storage", demo).AddComponent<UIItemStorage>();
		storageSlot.label = Label("Label", storageSlot.gameObject);
		Button("EquipRandom", demo).AddComponent<EquipRandomItem>().equipment = equipment;
	}

	static void MessageButton(string name, GameObject parent, GameObject target, string function)
	{
		// Builds a new Button under parent and wires it through the overload below.
		MessageButton(Button(name, parent), target, function);
	}

	static void MessageButton(GameObject button, GameObject target, string function)
	{
		// Adds a UIButtonMessage that names the function to call on target. The button itself
		// needs no other script.
		UIButtonMessage message = button.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
	}

	static GameObject SlidingButton(string name, GameObject parent)
	{
		GameObject go = Button(name, parent);
		ButtonScript slide = go.AddComponent<ButtonScript>();
		// In and Out markers are siblings of the button under the same parent, not its children.
		// Out sits 2 units below In in local space.
		slide.InPos = Obj(name + " In", parent).transform;
		slide.OutPos = Obj(name + " Out", parent).transform;
		slide.OutPos.localPosition = new Vector3(0, -2, 0);
		return go;
	}

	static GameObject FadingSprite(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<UISprite>();
		// Only StartColor is set, to red. The tween's end colour is left at its default.
		go.AddComponent<TweenFadeColor>().StartColor = Color.red;
		return go;
	}

	static GameObject Building(string name, GameObject parent, GlobalReferenceobject gro, float width, GameObject enemy)
	{
		// For width 40, the base is scaled to 40 × 1 × 1. The roof is a 40-wide box at local (0,
		// 10, 0), and the side is a 1 × 10 box at (-20, 5, 0), on the left edge at half the roof
		// height.
		GameObject building = Obj(name, parent);
		SpriteScript script = building.AddComponent<SpriteScript>();
		script.GRO = gro;
		script.minSpacing = 5;
		script.maxSpacing = 10;
		GameObject baseObject = Obj("Base", building);
		baseObject.transform.localScale = new Vector3(width, 1, 1);
		baseObject.AddComponent<MeshRenderer>();
		script.baseGameObject = baseObject.transform;
		GameObject roof = Obj("collider1", building);
		roof.transform.localPosition = new Vector3(0, 10, 0);
		roof.AddComponent<BoxCollider>().size = new Vector3(width, 1, 1);
		GameObject side = Obj("collider4", building);
		side.transform.localPosition = new Vector3(-width / 2, 5, 0);
		side.AddComponent<BoxCollider>().size = new Vector3(1, 10, 1);
		if (enemy != null)
		{
			// Instantiate without a parent puts the copy at the scene root. It is then moved under
			// the building and placed a quarter width right of centre, at (10, 11, 0) for width
			// 40.
			GameObject guard = Object.Instantiate(enemy);
			// Instantiate appends "(Clone)" to the name, so the template's name is restored.
			guard.name = enemy.name;
			guard.transform.SetParent(building.transform, false);
			guard.transform.localPosition = new Vector3(width / 4, 11, 0);
			// The mage rises to its hover point, so the point stands beside it under the building.
			MageAI mage = guard.GetComponent<MageAI>();
			// In the copy, upPositionTransform refers to the copy's own UpPos child, because
			// Instantiate remaps references inside the copied hierarchy. Passing true keeps its
			// world position while it changes parent.
			if (mage != null) mage.upPositionTransform.SetParent(building.transform, true);
		}
		// Respawner puts a revived player 5 left of and 1 below the nearest spawn point: the roof's middle.
		Obj("SpawnPoint", building, tag: "SpawnPoint").transform.localPosition = new Vector3(5, 11.8f, 0);
		return building;
	}

	static GameObject EnemyBase(string name, GameObject parent, GlobalReferenceobject gro)
	{
		GameObject root = Obj(name, parent);
		// Every enemy root starts with a renderer, Rigidbody, solid BoxCollider and a disabled
		// DamageFlash.
		root.AddComponent<MeshRenderer>();
		root.AddComponent<Rigidbody>();
		root.AddComponent<BoxCollider>();
		DamageFlash flash = Disabled(root.AddComponent<DamageFlash>());
		flash.ISEnemy = true;
		flash.MaxActionTimer = 0.3f;
		// The hit sound is named after the enemy, for example "Pikemanhit". MaxActionTimer is 0.3,
		// shorter than the player's 0.5.
		flash.DamageSound = Clip(name + "hit");
		return root;
	}

	static void Bits(BaseAI ai, GameObject root, GameObject pixelBlood)
	{
		// The head is the only body part with audio, a death sound and optional blood. All five
		// parts start inactive.
		ai.HeadBit = Obj("Head", root, false);
		ai.HeadBit.AddComponent<AudioSource>();
		ai.HeadBit.AddComponent<DeadSound>().DieAudio = Clip("die");
		// Pixel blood and the head bleed script are added only together, so HeadBleedAnimation
		// always finds a PixelBloodEmitter on the same head.
		if (pixelBlood != null)
		{
			ai.HeadBit.AddComponent<PixelBloodEmitter>().bloodObject = pixelBlood;
			ai.HeadBit.AddComponent<HeadBleedAnimation>();
		}
		ai.LeftArmBit = Obj("LeftArm", root, false);
		ai.RightArmBit = Obj("RightArm", root, false);
		ai.LeftLegBit = Obj("LeftLeg", root, false);
		ai.RightLegBit = Obj("RightLeg", root, false);
		// The chain sets all seven transform fields to the root's transform, since these
		// placeholder enemies have no separate limbs.
		ai.HeadT = ai.BodyT = ai.LeftLT = ai.RightLT = ai.LeftAT = ai.RightAT = ai.RightFoot = root.transform;
	}

	static GameObject Enemy(string name, int type, GameObject parent, GlobalReferenceobject gro, GameObject soul, GameObject bloodPool, GameObject fireDeath, GameObject pixelBlood, GameObject arrow)
	{
		GameObject root = EnemyBase(name, parent, gro);
		BaseAI ai = root.AddComponent<BaseAI>();
		ai.GRO = gro;
		ai.EnemyName = name;
		// All three generic enemies share 50 health and 10 damage, starting in "Idle".
		ai.HealthLeft = 50;
		ai.DamageDealing = 10;
		ai.StateIn = "Idle";
		ai.soul = soul;
		ai.BloodPool = ai.BloodPool2 = bloodPool;
		ai.fireDeath = ListOf(fireDeath);
		GameObject hitBlood = Obj("HitBlood", root, false);
		hitBlood.AddComponent<MeshRenderer>();
		hitBlood.AddComponent<AnimatedParticleDisable>().Sprites = Frames("hitblood", 3);
		// The hit blood is an inactive child playing three frames, whose owner is shown by the
		// prefix, e.g. Archerslash0 to Archerslash9 for the ten slash frames.
		ai.DamageParticles = ListOf(hitBlood);
		Bits(ai, root, pixelBlood);

		EnemyAnimated animated = root.AddComponent<EnemyAnimated>();
		animated.GRO = gro;
		animated.EnemyType = type;
		animated.state = "Idle";
		animated.maxTimer = 0.1f;
		animated.idleTextures = Frames(name + "idle", 4);
		animated.movingTextures = Frames(name + "moving", 4);
		animated.slashTextures = Frames(name + "slash", 10);
		animated.jumpTextures = Frames(name + "jump", 2);
		animated.damageTexture = Frames(name + "damage", 2);
		animated.victoryTexture = Frames(name + "victory", 2);
		animated.AttackSound = Clip(name + "attack");
		animated.ArrowObject = arrow;

		GameObject outer = Obj("OuterCollider", root);
		outer.AddComponent<BoxCollider>().isTrigger = true;
		// The outer trigger's ColliderScript points its object, flash target and Rigidbody at the
		// enemy root.
		ColliderScript hitBox = outer.AddComponent<ColliderScript>();
		hitBox.linkedObject = root.transform;
		hitBox.DamageFlashTransform = root.transform;
		hitBox.linkedRigidbody = root.GetComponent<Rigidbody>();
		GameObject vision = Obj("Vision", root);
		vision.AddComponent<BoxCollider>().isTrigger = true;
		// Every generic enemy, not only the archer, gets an ArcherVision trigger linked to its
		// root.
		vision.AddComponent<ArcherVision>().linkedObject = root.transform;
		return root;
	}

	static GameObject Mage(GameObject parent, GlobalReferenceobject gro, GameObject soul, GameObject bloodPool, GameObject cam)
	{
		GameObject root = EnemyBase("Mage", parent, gro);
		MageAI ai = root.AddComponent<MageAI>();
		ai.GRO = gro;
		ai.EnemyName = "Mage";
		ai.soul = soul;
		ai.BloodPool = ai.BloodPool2 = bloodPool;
		Bits(ai, root, null);
		ai.upPositionTransform = Obj("UpPos", root).transform;
		// The hover point sits 4.45299 units above the mage's origin, as a child until Building
		// reparents the guard copy's point.
		ai.upPositionTransform.localPosition = new Vector3(0, 4.45299f, 0);
		ai.GroundTransform = Obj("GroundShot", root).transform;
		ai.AirTransform = Obj("AirShot", root).transform;
		ai.groundAudio = Clip("groundspell");
		ai.airAudio = Clip("airspell");
		foreach (bool air in new[] { false, true })
		{
			// Both balls are created under parent, the Prefabs object, not under the mage root.
			// Ground is built first, then air.
			GameObject ball = Obj(air ? "AirBall" : "GroundBall", parent);
			MageBall shot = ball.AddComponent<MageBall>();
			shot.isAir = air;
			shot.GRO = gro;
			ball.AddComponent<BoxCollider>().isTrigger = true;
			GameObject groundHit = Obj("GroundHit", ball);
			groundHit.AddComponent<BoxCollider>().isTrigger = true;
			// Each ball has a GroundHit child whose MageGroundCollider refers back to the ball's
			// transform.
			groundHit.AddComponent<MageGroundCollider>().originalPoint = ball.transform;
			if (air) ai.AirBall = ball; else ai.GroundBall = ball;
		}
		MageAnimation animation = root.AddComponent<MageAnimation>();
		animation.state = "Idle";
		animation.maxTimer = 0.1f;
		animation.floatingTextures = Frames("magefloat", 8);
		animation.floatIdleTextures = Frames("magefloatidle", 2);
		animation.floatAttackTextures = Frames("magefloatattack", 12);
		animation.landingTextures = Frames("mageland", 4);
		animation.idleTextures = Frames("mageidle", 2);
		animation.attackTextures = Frames("mageattack", 12);
		animation.walkTextures = Frames("magewalk", 4);
		animation.victoryTextures = Frames("magevictory", 2);
		GameObject hit = Obj("MageHit", root);
		hit.AddComponent<BoxCollider>().isTrigger = true;
		MageCollider hitBox = hit.AddComponent<MageCollider>();
		hitBox.linkedObject = root.transform;
		// The hit trigger links to both the root transform and the MageAI component.
		hitBox.linkedAI = ai;
		hitBox.DamageFlashTransform = root.transform;
		hitBox.GRO = gro;
		// WalkView is built first, with isWalkView true, then AttackView. Both are linked to the
		// mage's root transform.
		foreach (bool walk in new[] { true, false })
		{
			GameObject sight = Obj(walk ? "WalkView" : "AttackView", root);
			sight.AddComponent<BoxCollider>().isTrigger = true;
			MageViewCollider viewScript = sight.AddComponent<MageViewCollider>();
			viewScript.isWalkView = walk;
			viewScript.linkedAI = root.transform;
		}
		return root;
	}

	static GameObject Demon(GameObject parent, GlobalReferenceobject gro, GameObject fireDeath)
	{
		GameObject root = Obj("DemonRoot", parent);
		CleanupScript cleanup = root.AddComponent<CleanupScript>();
		cleanup.GRO = gro;
		// The root carries cleanup with isParent set and the flight script with isDemon. The
		// visible demon is a child.
		cleanup.isParent = true;
		MageBallAnimation flight = root.AddComponent<MageBallAnimation>();
		flight.isDemon = true;
		flight.GRO = gro;
		GameObject body = Obj("Demon", root);
		body.AddComponent<MeshRenderer>();
		body.AddComponent<BoxCollider>().isTrigger = true;
		DemonAI demon = body.AddComponent<DemonAI>();
		demon.GRO = gro;
		// The DemonAI sits on the child body, and LinkedObject points back up at the root.
		demon.LinkedObject = root;
		demon.AnimRate = 0.2f;
		demon.wingUpTextures = Frames("wingup", 3);
		demon.wingDownTextures = Frames("wingdown", 3);
		demon.attackTextures = Frames("demonattack", 4);
		demon.DeathSound = Clip("demondeath");
		demon.FireDeathBit = fireDeath;
		demon.DeathBitOne = Obj("DemonBitOne", body, false);
		demon.DeathBitTwo = Obj("DemonBitTwo", body, false);
		// The demon's soul is an inactive child of the body with its own pickup behaviour, not the
		// shared Soul template.
		GameObject soul = Obj("DemonSoul", body, false);
		soul.AddComponent<Rigidbody>();
		soul.AddComponent<BoxCollider>().isTrigger = true;
		SoulPickupBehaviour soulPickup = soul.AddComponent<SoulPickupBehaviour>();
		soulPickup.GRO = gro;
		soulPickup.SpeedOfMovement = 2;
		demon.Soul = soul;
		return root;
	}
}

/// <summary>The part of a thrown head's animation that keys its blood on: on the first frame the head is out,
/// after the emitter's Start, it turns emitBlood on once and stops.</summary>
public class HeadBleedAnimation : MonoBehaviour
{
	/// <summary>
	/// The lookup runs once, because the component disables itself on the same frame.
	/// </summary>
	void Update()
	{
		GetComponent<PixelBloodEmitter>().emitBlood = true;
		enabled = false;
	}
}
