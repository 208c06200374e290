// Stand-in for NGUI's button-like components (UIButton, UIImageButton, UIButtonScale, UIButtonMessage,
// UICheckbox, UISlider): they hold state; a button is enabled when its collider is.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled
    {
        get { return ColliderEnabled(this); }
        // Only the collider is switched here, whereas NGUI's UIButton also recolours its target to
        // the disabled colour.
        set { SetColliderEnabled(this, value); }
    }

    internal static bool ColliderEnabled(Component button)
    {
        Collider col = button.GetComponent<Collider>();
        return col == null || col.enabled;
    }

    internal static void SetColliderEnabled(Component button, bool value)
    {
        Collider col = button.GetComponent<Collider>();
        if (col != null) col.enabled = value;
    }
}

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string disabledSprite;

    public bool isEnabled
    {
        get { return UIButton.ColliderEnabled(this); }
        set
        {
            UIButton.SetColliderEnabled(this, value);
            if (target != null) target.spriteName = value ? normalSprite : disabledSprite;
        }
    }

    void Awake()
    {
        if (target == null) target = GetComponentInChildren<UISprite>();
    }
}

/// <summary>
/// Empty here, whereas NGUI's UIButtonScale scales its target on hover and press.
/// </summary>
public class UIButtonScale : MonoBehaviour
{
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    void OnClick()
    {
        GameObject go = target != null ? target : gameObject;
        go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

public class UICheckbox : MonoBehaviour
{
    public bool isChecked;

    // A click flips the box, after any OnPress handler has run.
    void OnClick()
    {
        isChecked = !isChecked;
    }
}

public class UISlider : MonoBehaviour
{
    float mValue = 1f;

    public float sliderValue
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}
