// Stands in for NGUI's widgets and panel (UIWidget, UILabel, UIBasicSprite, UISprite, UITexture, UI2DSprite, UIAtlas, UIPanel, AnimatedAlpha): stored values, nothing drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { Center, Bottom }

	Color mColor = Color.white;
	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}
	public int depth { get; set; }
	public int width { get; set; } = 100;
	public int height { get; set; } = 100;
	public Vector2 localSize { get { return new Vector2(width, height); } }
	public Pivot pivot { get; set; } = Pivot.Center;

	public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
	public int fontSize { get; set; } = 16;
	public int spacingX { get; set; }
	public Font trueTypeFont { get; set; }
}

public class UIBasicSprite : UIWidget
{
	public enum Flip { Nothing, Vertically }

	float mFillAmount = 1f;
	/// <summary>Clamped to 0..1 as NGUI does.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
	public bool invert { get; set; }
	public Flip flip { get; set; }
}

public class UISprite : UIBasicSprite
{
	UIAtlas mAtlas;
	/// <summary>A scene's sprite always has an atlas; a blank one stands in until one is set.</summary>
	public UIAtlas atlas
	{
		get { if (mAtlas == null) mAtlas = new UIAtlas(); return mAtlas; }
		set { mAtlas = value; }
	}
	public string spriteName { get; set; }
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture { get; set; }
	public Material material { get; set; }
}

public class UI2DSprite : UIWidget
{
	public Sprite nextSprite;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial { get; set; }
}

public class UIPanel : MonoBehaviour
{
	float mAlpha = 1f;
	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

public class AnimatedAlpha : MonoBehaviour
{
	public float alpha = 1f;
}
