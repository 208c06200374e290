using UnityEngine;

/// <summary>
/// An AnimatedParticle that plays once and then switches its object off; set spriteat to 0 when
/// showing it again.
/// </summary>
public class AnimatedParticleDisable : AnimatedParticle {

	public override void LastFrameDone()
	{
		timeAt = 0;
		gameObject.SetActive(false);
	}
}
