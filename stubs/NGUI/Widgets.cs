// Stand-in for NGUI's widgets: UIWidget, UIDrawCall, UILabel, UIBasicSprite, UISprite, UITexture, UIAtlas, UIFont, UIRoot, UIProgressBar, NGUITools.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The draw call a panel builds for its widgets; its queue is the panel's starting queue plus the widget depth.
/// </summary>
public class UIDrawCall
{
    public int renderQueue;
}

public class UIWidget : MonoBehaviour
{
    public const int startingRenderQueue = 3000;

    public int depth;
    public int width = 100;
    public int height = 100;
    public UIDrawCall drawCall;

    [SerializeField]
    Color mColor = Color.white;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    /// <summary>
    /// As NGUI's panel does at the end of the frame, the widget gets its draw call once it is drawn.
    /// </summary>
    void LateUpdate()
    {
        if (drawCall == null)
        {
            drawCall = new UIDrawCall { renderQueue = startingRenderQueue + depth };
        }
    }

    void OnDisable()
    {
        drawCall = null;
    }
}

public class UILabel : UIWidget
{
    public string text = "";
    public UIFont bitmapFont;
}

public class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360
    }

    public enum AdvancedType
    {
        Invisible,
        Sliced,
        Tiled
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both
    }

    [SerializeField]
    float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp(value, 0f, 1f); }
    }
}

/// <summary>
/// A sprite of an atlas; a replaced atlas draws from its replacement.
/// </summary>
public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;

    /// <summary>
    /// Sizes the widget to the sprite's pixels.
    /// </summary>
    public void MakePixelPerfect()
    {
        UIAtlas source = atlas;
        while (source != null && source.replacement != null)
        {
            source = source.replacement;
        }
        UISpriteData data = source != null ? source.GetSprite(spriteName) : null;
        if (data != null)
        {
            width = data.width;
            height = data.height;
        }
    }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

[System.Serializable]
public class UISpriteData
{
    public string name;
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public UIAtlas replacement;

    public UISpriteData GetSprite(string name)
    {
        foreach (UISpriteData sprite in spriteList)
        {
            if (sprite.name == name)
            {
                return sprite;
            }
        }
        return null;
    }
}

public class UIFont : MonoBehaviour
{
    public UIFont replacement;
}

public class UIRoot : MonoBehaviour
{
    public int activeHeight = 720;
}

public class UIProgressBar : MonoBehaviour
{
    [SerializeField]
    float mValue;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp(value, 0f, 1f); }
    }
}

public static class NGUITools
{
    public static Vector2 screenSize
    {
        get { return new Vector2(Screen.width, Screen.height); }
    }
}
