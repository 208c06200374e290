// Stand-in for the engine's standard image effects (ImageEffectBase, GrayscaleEffect): a renderer
// effect that holds its fields and draws nothing.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material effectMaterial;

	protected Material material
	{
		get
		{
			if (effectMaterial == null) effectMaterial = new Material(shader);
			return effectMaterial;
		}
	}
}

public class GrayscaleEffect : ImageEffectBase
{
	/// <summary>How far the picture is turned grey; the death cinematic raises it to 0.5.</summary>
	public float range;
}
