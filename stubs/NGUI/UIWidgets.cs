// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UISlicedSprite, UIFilledSprite, UITexture):
// they hold the text, sprite names, colours and textures the scripts set; nothing is drawn.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UISlicedSprite : UISprite
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
    }

    public virtual Type type { get { return Type.Sliced; } }
}

public class UIFilledSprite : UISprite
{
    float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}
