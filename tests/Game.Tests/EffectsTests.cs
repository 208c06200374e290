/*
 * Checks visuals during a run: the player's frames change and the camera stays close behind. A
 * parallax layer moves half the camera's distance from its root, and the blur trail follows and
 * takes the orange tint. Head blood stops with its emitter, death greys the picture, and fog
 * scrolls only while the player is off a wall.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
	static Texture PlayerTexture { get { return Pc.GetComponent<Renderer>().material.mainTexture; } }
	static float FogOffset { get { return Get<Renderer>("Fog").material.mainTextureOffset.x; } }

	[Fact]
	public void RunningFlipsFramesAndTheCameraAndParallaxFollow()
	{
		StartRun();
		Texture frame = PlayerTexture;
		Vector3 root = Get<tk2dParallaxCamera>("Main Camera").rootPosition;
		Frames(5);
		Assert.StartsWith("moving", PlayerTexture.name);
		Assert.NotSame(frame, PlayerTexture);
		Frames(55);
		Transform cam = Camera.main.transform;
		Assert.InRange(Pc.transform.position.x - cam.position.x, 0f, 4f);
		float layerX = Find("ParallaxLayer").transform.position.x;
		// At half rate, a root at 0 with the camera at 100 puts the layer at 50.
		Assert.Equal(root.x + (cam.position.x - root.x) * 0.5f, layerX, 3);
		Assert.Equal(Pc.transform.position.x, Find("Blur1").transform.position.x, 1);
		NoScriptErrors();
	}

	[Fact]
	public void TheOrangeAttackTintsTheBlurTrailOrange()
	{
		Skills.orangeAttack.knows = true;
		StartRun();
		Frames(5);
		Color tint = Get<Renderer>("Blur1").material.color;
		Assert.Equal(1f, tint.r);
		// 132/255 is about 0.518, the green of the orange tint.
		Assert.Equal(132 / 255f, tint.g, 3);
		Assert.Equal(0f, tint.b);
	}

	[Fact]
	public void AFallenHeadSpraysBloodOnlyWhileItsEmitterIsOn()
	{
		StartRun();
		Kill();
		Frames(10);
		Assert.NotNull(Find("PixelBlood(Clone)")); // the host's head animation turned the emitter on
		Get<PixelBloodEmitter>("Head").emitBlood = false;
		int drops = Object.FindObjectsOfType<PixelBlood>().Length;
		Frames(6);
		// With emitBlood off, six frames add no new drops.
		Assert.Equal(drops, Object.FindObjectsOfType<PixelBlood>().Length);
	}

	[Fact]
	public void DeathTurnsThePictureGreyAndAReviveClearsIt()
	{
		StartRun();
		Psh.Health = 0;
		Frames(200);
		Assert.Equal(0.5f, Camera.main.GetComponent<GrayscaleEffect>().range, 3);
		Run("press ContinueFree");
		Assert.Equal(0f, Camera.main.GetComponent<GrayscaleEffect>().range);
	}

	[Fact]
	public void FogScrollsWhileThePlayerFacesAheadAndStopsOnAWall()
	{
		StartRun();
		float start = FogOffset;
		Frames(60);
		// Sixty frames move the fog offset by 0.05.
		Assert.Equal(start + 0.05f, FogOffset, 3);
		Run("touch Gargoyle collider4");
		Frames(2);
		float onWall = FogOffset;
		Frames(60);
		Assert.Equal(onWall, FogOffset);
		NoScriptErrors();
	}
}
