// Stand-in for NGUI's widgets and panels: UIRect, UIWidget, UIBasicSprite, UI2DSprite, UILabel, UIPanel, UIRoot, UIDrawCall.
// They hold their values in serialized fields (kept by Instantiate, as NGUI's are); nothing is drawn.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint topAnchor = new AnchorPoint();

	public abstract float alpha { get; set; }

	public void ResetAndUpdateAnchors()
	{
	}
}

public class UIWidget : UIRect
{
	[SerializeField] Color mColor = Color.white;
	[SerializeField] int mDepth;
	[SerializeField] int mWidth = 100;
	[SerializeField] int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }
	// Once shown, the draw call of the nearest panel above (NGUI batches a panel's widgets into draw calls).
	public UIDrawCall drawCall
	{
		get
		{
			if (!gameObject.activeInHierarchy) return null;
			for (Transform t = transform; t != null; t = t.parent)
				foreach (UIPanel p in t.GetComponents<UIPanel>())
					return p.drawCall;
			return null;
		}
	}

	public override float alpha
	{
		get { return color.a; }
		set
		{
			Color c = color;
			c.a = value;
			color = c;
		}
	}
}

public abstract class UIBasicSprite : UIWidget
{
}

public class UI2DSprite : UIBasicSprite
{
	[SerializeField] Sprite mSprite;

	public Sprite sprite2D { get { return mSprite; } set { mSprite = value; } }
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	[SerializeField] NGUIText.Alignment mAlignment;
	[SerializeField] int mFontSize = 16;
	[SerializeField] Font mTrueTypeFont;

	public string text { get { return mText; } set { mText = value; } }
	public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; } }
	public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
	public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }

	// Fits the size to the text: half the font size per character of the longest line, one font size per line.
	public void UpdateNGUIText()
	{
		string[] lines = (text ?? "").Split('\n');
		int longest = 0;
		foreach (string line in lines)
			longest = Math.Max(longest, line.Length);
		width = longest * fontSize / 2;
		height = lines.Length * fontSize;
	}
}

public class UIPanel : UIRect
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth;
	[SerializeField] Texture2D mClipTexture;
	UIDrawCall mDrawCall;

	public override float alpha { get { return mAlpha; } set { mAlpha = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public Texture2D clipTexture { get { return mClipTexture; } set { mClipTexture = value; } }
	internal UIDrawCall drawCall { get { return mDrawCall ?? (mDrawCall = new UIDrawCall()); } }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public class UIDrawCall : MonoBehaviour
{
	public int renderQueue { get; set; } = 3000;
	public int finalRenderQueue { get { return renderQueue; } }
	public Material dynamicMaterial { get; private set; }
}
