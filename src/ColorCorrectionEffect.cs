using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Color Adjustments/Color Correction (Ramp)")]
public class ColorCorrectionEffect : ImageEffectBase
{
		public Texture textureRamp;

		// Called by the camera to apply the image effect
		void OnRenderImage (RenderTexture source, RenderTexture destination) {
			// The ramp is set on every render, so Inspector changes show at once, also in edit
			// mode.
			material.SetTexture("_RampTex", textureRamp);
				
			Graphics.Blit (source, destination, material);
		}

}
