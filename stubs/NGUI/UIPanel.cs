// Stand-in for NGUI's UIPanel and UIAnchor: they hold the alpha and offsets the scripts set; nothing is laid out.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

public class UIAnchor : MonoBehaviour
{
    public Vector2 relativeOffset;
    public Vector2 pixelOffset;
}
