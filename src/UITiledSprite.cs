/*
 * A sliced sprite whose type always reports as tiled, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	override public Type type { get { return Type.Tiled; } }
}
