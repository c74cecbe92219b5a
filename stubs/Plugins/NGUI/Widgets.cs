// Stand-in for the NGUI plug-in: rectangles, widgets, labels, sprites and textures.
using UnityEngine;

/// <summary>Base of everything NGUI draws: keeps an alpha and caches its transform.</summary>
public abstract class UIRect : MonoBehaviour
{
    public Transform cachedTransform
    {
        get { return transform; }
    }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public abstract float alpha { get; set; }
}

/// <summary>A rectangle with a colour, a depth and a size.</summary>
public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mDepth;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected Pivot mPivot = Pivot.Center;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public virtual int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public virtual int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    /// <summary>Drawn when it is active and not fully transparent (panels' alpha included).</summary>
    public bool isVisible
    {
        get
        {
            if (!isActiveAndEnabled || mColor.a < 0.001f)
                return false;
            UIPanel panel = GetComponentInParent<UIPanel>();
            return panel == null || panel.alpha >= 0.001f;
        }
    }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    public virtual void MakePixelPerfect()
    {
    }

    public void MarkAsChanged()
    {
    }
}

/// <summary>What sprites and textures share: a fill amount.</summary>
public abstract class UIBasicSprite : UIWidget
{
    [SerializeField] protected float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

/// <summary>A sprite drawn from an atlas by name.</summary>
public class UISprite : UIBasicSprite
{
    [SerializeField] string mSpriteName;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }
}

/// <summary>A widget showing a whole texture.</summary>
public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Shader mShader;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }

    public Shader shader
    {
        get { return mShader; }
        set { mShader = value; }
    }
}

/// <summary>A text label.</summary>
public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; }
    }

    /// <summary>The size the text takes when printed.</summary>
    public Vector2 TextLength
    {
        get
        {
            UpdateNGUIText();
            return NGUIText.CalculatePrintedSize(mText);
        }
    }

    /// <summary>Readies NGUIText with this label's settings, for measuring text.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.regionWidth = mWidth;
        NGUIText.regionHeight = mHeight;
    }
}
