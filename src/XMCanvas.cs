/*
 * Lets the player paint onto a mesh: rays that hit this object's mesh collider give a UV point,
 * and a brush texture is stamped there into a RenderTexture that the canvas material reads as
 * _DrawTex. The texture is split into a grid of tiles, and each first hit on a tile counts toward
 * a coverage ratio that IsFinishDraw compares with a threshold. Awake builds the texture, the tile
 * grid and the brush material in that order, and Start clears both the paint and the coverage.
 * CanvasMaterial must be assigned before the material calls have any effect.
 */
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
public class XMCanvas : MonoBehaviour
{
	public int TextureWith  = 256;
	public int TextureHeigth = 256;
	/// <summary>
	/// Tile edge in pixels. Integer division sets the grid size, so 256 with 50 gives a 5 by 5 grid
	/// of 0.2-UV tiles.
	/// </summary>
	public int FillTileSpace = 50;
	public float FillRate = 1.0f;
	public string PaintShader = "LBShader/Draw Texture";
	public Color ClearColor = new Color(0,0,0,0);

	protected RenderTexture mRenderTexture;
	protected Texture mNoneTexture;
	protected Material mPaintMat;
	
	protected int mFillNumU;
	protected int mFillNumV;
	protected bool[] mFillSign;
	protected int mCurFillCount;
	
	protected Material mCanvasMaterial;
	protected Vector2 mTileLocationSize = new Vector2(0,0);

	public Texture PaintBrush;

	/// <summary>
	/// Setting a material binds the paint texture to it and sets _BeginDraw. CreateBoard does the
	/// same only if a material was already set.
	/// </summary>
	public Material CanvasMaterial
	{
		get
		{
		    return mCanvasMaterial;
		}
		set
		{
			mCanvasMaterial = value;
			mCanvasMaterial.SetTexture("_DrawTex",mRenderTexture);
			mCanvasMaterial.SetFloat ("_BeginDraw",1.0f);
		}
	}

	void Awake()
	{
		CreateNoneTexture();
		CreateBoard();
		CreateFilledSign();
		SetPaintBrushShader(PaintShader);
	}
	
	void Start()
	{
		Clear();
	}

	void OnDestroy()
	{
		mRenderTexture.Release();

		Destroy(mRenderTexture);
		
		mNoneTexture = null;
		mRenderTexture = null;
	}

	protected void CreateFilledSign()
	{
		mFillNumU = TextureWith / FillTileSpace;
		mFillNumV = TextureHeigth / FillTileSpace;
	
		mFillSign = new bool[mFillNumU * mFillNumV];
		for(int i = 0; i < mFillSign.Length; ++i)
		{
			mFillSign[i] = false;
		}
		
		mTileLocationSize = new Vector2(1.0f / mFillNumU,1.0f /mFillNumV);
	}

	protected void CreateNoneTexture()
	{
		// ClearTexture draws this texture over the whole target, so it must be loaded before Start
		// calls Clear.
		mNoneTexture	= Resources.Load<Texture>("Textures/none_texture");
	
		if (PaintBrush == null)
		{
            PaintBrush = Resources.Load<Texture>("Effect/Texture/Brush");
		}
	}
	
	protected void CreateBoard()
	{
		//填充使用的RenderTexture
		mRenderTexture = new RenderTexture(TextureWith,TextureHeigth, 16, RenderTextureFormat.ARGB32);
		mRenderTexture.Create();

		if (mCanvasMaterial != null)
		{
			mCanvasMaterial.SetTexture("_DrawTex",mRenderTexture);
			mCanvasMaterial.SetFloat ("_BeginDraw",1.0f);
		}
	}

	/// <summary>
	/// 清空渲染纹理
	/// </summary>
	/// <param name="rtt"> 渲染使用的RenderTexture</param> 
	protected void ClearTexture(RenderTexture rtt,Color color)
	{
		RenderTexture previous = RenderTexture.active;

		RenderTexture.active = rtt;

		GL.PushMatrix();

		// With the height as bottom and 0 as top, pixel y grows downward, which is why DrawPoint
		// flips the UV y.
		GL.LoadPixelMatrix(0, rtt.width, rtt.height, 0);

		Material clearMaterial = new Material(Shader.Find("LBShader/CoverDest"));

		clearMaterial.color = color;

		Graphics.DrawTexture(new Rect(0,0,rtt.width,rtt.height),mNoneTexture,clearMaterial);

		Destroy(clearMaterial);

		GL.PopMatrix();

		RenderTexture.active = previous;
	}
	
	/// <summary>
	/// 填充渲染
	/// </summary>
	/// <param name="dest">填充的RenderTexture</param>
	/// <param name="src">填充用的Texture</param> 
	/// <param name="posInPixel">填充位置</param>
	/// <param name="color">填充颜色</param>
	protected void RenderToTexture(RenderTexture dest,Texture src,
	                             Vector2 posInPixel,Color color,Vector2 scale)
	{
		Vector2 sizeInPixel;
		sizeInPixel.x = scale.x * src.width;
		sizeInPixel.y = scale.y * src.height;
	
		RenderTexture previous = RenderTexture.active;

		mPaintMat.color = color;

		RenderTexture.active = dest;

		GL.PushMatrix();

		GL.LoadPixelMatrix(0, dest.width, dest.height, 0);
		
		// The brush is centred on the point. A 64-pixel brush at scale 0.5 covers a 32-pixel
		// square that starts 16 pixels up and to the left of it.
		Graphics.DrawTexture(
			new Rect( posInPixel.x - (sizeInPixel.x / 2),posInPixel.y - (sizeInPixel.y / 2),sizeInPixel.x,sizeInPixel.y),
			src,mPaintMat);
		GL.PopMatrix();
		
		RenderTexture.active = previous;
	}

	public void SetDefaultCanvasMaterial()
	{
		CanvasMaterial = renderer.material;
	}

	/// <summary>
	/// 设置绘画Shader
	/// </summary>
	/// <param name="name">Shader Name</param> 
	public void SetPaintBrushShader(string name)
	{
		mPaintMat = new Material(Shader.Find(name));
	}

	/// <summary>
	/// 绘制画布上的点
	/// </summary>
	/// <param name="worldPos">世界坐标</param>
	/// <param name="color">颜色</param>
	public bool DrawPoint(Vector3 worldPos,Color color,Vector2 scale)
	{
		Ray ray; 
		ray = new Ray(Camera.main.transform.position,
				      (worldPos - Camera.main.transform.position).normalized);
		return DrawPoint(ray,color,scale);
	}

	/// <summary>
	/// 渲染画布上的点
	/// </summary>
	/// <param name="ray">render ray</param>
	/// <param name="color">颜色</param>
	public bool DrawPoint(Ray ray,Color color,Vector2 scale)
	{
		RaycastHit[] hitInfo;
	
		bool isHit = false;
		//检测碰撞
		hitInfo = Physics.RaycastAll(ray);
		for(int i = 0; i < hitInfo.Length; ++i)
		{
			MeshCollider meshCollider = hitInfo[i].collider as MeshCollider;
			// Only a non-convex MeshCollider on this same object counts, since textureCoord needs
			// a non-convex mesh collider. Other hits along the ray are ignored.
			if(meshCollider != null && 
			   meshCollider.gameObject == gameObject && 
			   !meshCollider.convex)
			{
				isHit = true;

				//碰撞点的UV坐标
				Vector2 pos = hitInfo[i].textureCoord;

				RenderToTexture(mRenderTexture,PaintBrush,
				    			new Vector2(pos.x * TextureWith,(1.0f - pos.y) * TextureHeigth),
				                color,
				                scale);
				//计算填充了多少区域
				// A UV of exactly 1.0 would give an index equal to the tile count, so it is kept in
				// the last tile.
				int xIndex = Mathf.Min((int)(pos.x / mTileLocationSize.x), mFillNumU - 1);
				int yIndex = Mathf.Min((int)(pos.y / mTileLocationSize.y), mFillNumV - 1);
				// With a 5 by 5 grid, UV (0.45, 0.9) gives column 2, row 4 and index 22. The tile
				// row uses the unflipped UV y.
				int offsetIdx = yIndex * mFillNumU + xIndex;
				// A tile counts once, so painting it again does not raise coverage.
				if(!mFillSign[offsetIdx])
				{
					mFillSign[offsetIdx] = true;
					mCurFillCount++;
				}
				
				Debug.DrawLine(ray.origin,hitInfo[i].point,Color.red,1);
			}
		}

		return isHit;
	}

	public bool IsFinishDraw()
	{
		Debug.Log("Draw Rate:" + (float)mCurFillCount / (float)mFillSign.Length);
		// 20 of 25 tiles gives 0.8, which fails the default FillRate of 1.0.
		return ((float)mCurFillCount / (float)mFillSign.Length) >= FillRate;
	}
	public bool IsFinishDraw(float passingRate)
	{
		Debug.Log("Draw Rate:" + (float)mCurFillCount / (float)mFillSign.Length);
		return ((float)mCurFillCount / (float)mFillSign.Length) >= passingRate;
	}

	public void BlendToTarget()
	{
		if (mCanvasMaterial != null)
		{
			mCanvasMaterial.SetFloat("_IsBlendToTarget",1.0f);
		}
	}

	public void Clear()
	{
		if(mRenderTexture)
			ClearTexture(mRenderTexture,ClearColor);
		if(mFillSign != null)
		{
			for(int i = 0; i < mFillSign.Length; ++i)
			{
				mFillSign[i] = false;
			}
		}
		mCurFillCount = 0;
	}

	public void ClearDrawRender()
	{
		// Only the paint is erased; tiles already counted stay counted.
		if(mRenderTexture)
			ClearTexture(mRenderTexture,ClearColor);
	}

	public void SetTargetTexture(string path)
	{
		if (mCanvasMaterial != null)
		{
			mCanvasMaterial.SetTexture("_TargetTex",Resources.Load<Texture>(path));
		}
	}

	public void SetOriginTexture(string path)
	{
		if (mCanvasMaterial != null)
		{
			mCanvasMaterial.SetTexture("_MainTex",Resources.Load<Texture>(path));

		}
	}

	/// <summary>
	/// Needs a canvas material with _MainTex set. The three canvas textures are combined through
	/// the save shader into a temporary texture the size of _MainTex, and its pixels are then
	/// written into the given texture from (0, 0). The ref is never reassigned, so the given
	/// texture needs room for that size.
	/// </summary>
	public void SaveResultToTexture(ref Texture2D savedTexture)
	{
		Material saveMat = new Material(Shader.Find("Custom/CanvasCleanEffectSave"));
		saveMat.SetTexture("_MainTex", mCanvasMaterial.GetTexture("_MainTex"));
		saveMat.SetTexture("_TargetTex", mCanvasMaterial.GetTexture("_TargetTex"));
		saveMat.SetTexture("_DrawTex", mCanvasMaterial.GetTexture("_DrawTex"));
		saveMat.SetFloat("_BeginDraw", 1.0f);

		Texture baseTex = mCanvasMaterial.GetTexture("_MainTex");

		RenderTexture previous = RenderTexture.active;
		RenderTexture newTexture = new RenderTexture(baseTex.width, baseTex.height, 0, RenderTextureFormat.ARGB32);
		newTexture.Create();
		RenderTexture.active = newTexture;

		GL.PushMatrix();
		
		GL.LoadPixelMatrix(0, newTexture.width, newTexture.height, 0);
						
		Graphics.DrawTexture(
			new Rect(0, 0, baseTex.width, baseTex.height),
			 baseTex, saveMat);
		GL.PopMatrix();
		
		Texture2D readTexture = savedTexture;
		// ReadPixels copies from the active render texture, which is why the temporary texture is
		// still active at this point.
		readTexture.ReadPixels(new Rect(0, 0, newTexture.width, newTexture.height), 0, 0);
		readTexture.Apply();
	
		RenderTexture.active = previous;
			
		newTexture.Release();

		Destroy(newTexture);
		Destroy(saveMat);
	}
}
