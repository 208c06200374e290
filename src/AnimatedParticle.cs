using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A Sprite that steps through a list of textures. It runs on unscaled time in Update, so it keeps
/// playing while the game is paused with timeScale 0 (FixedUpdate does not run then).
/// </summary>
public class AnimatedParticle : Sprite {

	public List<Texture> Sprites = new List<Texture>();
	public int spriteat;
	public float FrameTime = 0.05f;
	public bool Loop;
	protected float timeAt;

	/// <summary>
	/// Replaces Sprite's physics-step update; the work is done in Update.
	/// </summary>
	public override void FixedUpdate()
	{
	}

	public virtual void Update()
	{
		Processing();
		SetTexture();
		SetColour();
	}

	/// <summary>
	/// Shows the current frame, then moves on once FrameTime has passed. After the last frame it
	/// loops, or with DestroyAfter it is deleted, or else it holds the last frame.
	/// </summary>
	public override void Processing()
	{
		if (Sprites.Count == 0)
			return;
		if (spriteat >= Sprites.Count)
			spriteat = Sprites.Count - 1;
		mainTexture = Sprites[spriteat];

		timeAt += Time.unscaledDeltaTime;
		if (timeAt < FrameTime)
			return;
		timeAt = 0;
		if (spriteat < Sprites.Count - 1)
			spriteat++;
		else
			LastFrameDone();
	}

	public virtual void LastFrameDone()
	{
		if (Loop)
			spriteat = 0;
		else if (DestroyAfter)
			Delete();
	}

	/// <summary>
	/// Restarts the animation from the first sprite.
	/// </summary>
	public void ReProcess()
	{
		spriteat = 0;
		timeAt = 0;
	}
}
