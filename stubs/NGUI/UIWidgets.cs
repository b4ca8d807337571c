// Replacement for NGUI's widgets and plain components (UIRect, UIWidget, UIBasicSprite, UISprite, UITexture, UILabel, UIPanel, UIProgressBar, UIAtlas, UISpriteData, UIAnchor, UIScrollView, UIDragScrollView): they keep their state.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour {
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect {
	Color mColor = Color.white;
	int mDepth;
	int mWidth = 100;
	int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }

	// The depth UICamera sorts hits by: the widget's depth within its panel's depth.
	public int raycastDepth {
		get {
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			return panel != null ? mDepth + panel.depth * 1000 : mDepth;
		}
	}

	/// <summary>
	/// Empty in this stub, so the widget's position is not rounded to whole pixels, unlike NGUI,
	/// whose version snaps the position and resets the scale.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget {
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }

	Type mType = Type.Simple;
	FillDirection mFillDirection = FillDirection.Radial360;
	float mFillAmount = 1f;
	bool mInvert;

	public Type type { get { return mType; } set { mType = value; } }
	public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public bool invert { get { return mInvert; } set { mInvert = value; } }
}

public class UISprite : UIBasicSprite {
	UIAtlas mAtlas;
	string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	// Takes the size of the sprite in the atlas, when the atlas has it.
	public override void MakePixelPerfect() {
		// Copies the atlas size for any sprite type and adds no padding, unlike NGUI, which only
		// resizes simple, filled or borderless sprites.
		UISpriteData sp = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
		if (sp == null) return;
		width = sp.width;
		height = sp.height;
	}
}

public class UITexture : UIBasicSprite {
	Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

public class UILabel : UIWidget {
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UIPanel : UIRect {
	public enum RenderQueue { Automatic, StartAt, Explicit }

	public RenderQueue renderQueue = RenderQueue.Automatic;
	float mAlpha = 1f;
	int mDepth;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
}

public class UIProgressBar : UIWidget {
	public static UIProgressBar current;

	// Run when value changes, with UIProgressBar.current set to this bar.
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value {
		get { return mValue; }
		set {
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			UIProgressBar prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = prev; }
		}
	}
}

public class UISpriteData {
	public string name = "Sprite";
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour {
	List<UISpriteData> mSprites = new List<UISpriteData>();

	public List<UISpriteData> spriteList { get { return mSprites; } set { mSprites = value; } }

	public UISpriteData GetSprite(string name) {
		if (mSprites == null || string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sp in mSprites) {
			if (sp != null && sp.name == name) return sp;
		}
		return null;
	}
}

public class UIAnchor : MonoBehaviour {
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Side side = Side.Center;
	public Vector2 pixelOffset = Vector2.zero;
}

public class UIScrollView : MonoBehaviour {
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

	public Movement movement = Movement.Horizontal;
}

public class UIDragScrollView : MonoBehaviour {
	public UIScrollView scrollView;
}
