// Stand-in for the Unity engine (UnityEngine.Renderer, MeshRenderer, SkinnedMeshRenderer, Material, Shader, Texture, Texture2D, RenderTexture, Graphics, GL, Mesh, Projector, GUILayer): plain rendering state; textures keep real pixels, shaders do nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {

	public enum RenderTextureFormat {
		ARGB32 = 0
	}

	// Shaders do nothing; Find always answers, one Shader per name.
	public class Shader : Object {
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		internal Shader() { }

		/// <summary>
		/// Unity gives null for a shader name it does not know; this stub makes and caches a new
		/// Shader for any name that is not null.
		/// </summary>
		public static Shader Find(string name) {
			if (name == null) return null;
			Shader s;
			if (!s_Shaders.TryGetValue(name, out s) || !s) {
				s = new Shader();
				s.name = name;
				s_Shaders[name] = s;
			}
			return s;
		}
	}

	// Keeps its colour, textures, floats, colours and vectors by property name.
	public class Material : Object {
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
		internal Renderer m_Owner;	// the renderer that made this instance copy

		public Shader shader { get; set; }

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) {
			shader = source.shader;
			name = source.name;
			m_Textures = new Dictionary<string, Texture>(source.m_Textures);
			m_Floats = new Dictionary<string, float>(source.m_Floats);
			m_Colors = new Dictionary<string, Color>(source.m_Colors);
			m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetColor(string propertyName, Color color) { m_Colors[propertyName] = color; }
		public Color GetColor(string propertyName) { Color c; return m_Colors.TryGetValue(propertyName, out c) ? c : Color.white; }
		public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float f; return m_Floats.TryGetValue(propertyName, out f) ? f : 0f; }
		public void SetTexture(string propertyName, Texture texture) { m_Textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return m_Textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetVector(string propertyName, Vector4 vector) { m_Vectors[propertyName] = vector; }

		// A property exists once something set it (there is no shader to declare it).
		public bool HasProperty(string propertyName) {
			return m_Textures.ContainsKey(propertyName) || m_Floats.ContainsKey(propertyName)
				|| m_Colors.ContainsKey(propertyName) || m_Vectors.ContainsKey(propertyName);
		}

		internal override Object CloneAsset() { return new Material(this); }
	}

	// Base of all textures: a size and a pixel buffer, row 0 at the bottom as in Unity.
	public class Texture : Object {
		internal int m_Width, m_Height;
		Color[] m_Pixels;

		protected Texture() { }

		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }

		internal virtual Color BlankColor { get { return Color.white; } }

		internal Color[] Pixels {
			get {
				int n = Math.Max(0, m_Width) * Math.Max(0, m_Height);
				if (m_Pixels == null || m_Pixels.Length != n) {
					m_Pixels = new Color[n];
					Color blank = BlankColor;
					for (int i = 0; i < n; i++) m_Pixels[i] = blank;
				}
				return m_Pixels;
			}
			set { m_Pixels = value; }
		}

		// Nearest pixel at (u, v) in 0..1, v upward.
		internal Color Sample(float u, float v) {
			if (m_Width <= 0 || m_Height <= 0) return BlankColor;
			int x = Mathf.Clamp((int)(u * m_Width), 0, m_Width - 1);
			int y = Mathf.Clamp((int)(v * m_Height), 0, m_Height - 1);
			return Pixels[y * m_Width + x];
		}

		internal override Object CloneAsset() {
			Texture t = (Texture)base.CloneAsset();
			t.m_Pixels = m_Pixels == null ? null : (Color[])m_Pixels.Clone();
			return t;
		}
	}

	// New textures are opaque white.
	public class Texture2D : Texture {
		public Texture2D(int width, int height) { m_Width = width; m_Height = height; }

		public Color GetPixel(int x, int y) {
			if (m_Width <= 0 || m_Height <= 0) return BlankColor;
			// Coordinates outside the texture are always clamped to the edge here; Unity clamps or
			// repeats them according to the texture's wrapMode.
			return Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)];
		}
		public Color[] GetPixels() { return (Color[])Pixels.Clone(); }
		public void SetPixels(Color[] colors) {
			if (colors == null || colors.Length != m_Width * m_Height) throw new ArgumentException("SetPixels: array size does not match the texture");
			Pixels = (Color[])colors.Clone();
		}

		// Copies from RenderTexture.active (bottom-left origin); with no active render texture there is no screen image
		// to read, so the texture is left as it is.
		public void ReadPixels(Rect source, int destX, int destY) {
			RenderTexture rt = RenderTexture.active;
			if (rt == null) return;
			Color[] src = rt.Pixels, dst = Pixels;
			int sx0 = (int)source.x, sy0 = (int)source.y, w = (int)source.width, h = (int)source.height;
			for (int y = 0; y < h; y++) {
				int sy = sy0 + y, dy = destY + y;
				if (sy < 0 || sy >= rt.m_Height || dy < 0 || dy >= m_Height) continue;
				for (int x = 0; x < w; x++) {
					int sx = sx0 + x, dx = destX + x;
					if (sx < 0 || sx >= rt.m_Width || dx < 0 || dx >= m_Width) continue;
					dst[dy * m_Width + dx] = src[sy * rt.m_Width + sx];
				}
			}
		}

		/// <summary>
		/// Apply does nothing, because pixels written with SetPixels are already the ones that
		/// reads and Graphics.DrawTexture use; in Unity, Apply is needed to upload the changes to
		/// the GPU.
		/// </summary>
		public void Apply() { }

		// A real PNG: 8-bit RGBA, zlib-compressed, rows top first.
		public byte[] EncodeToPNG() {
			Color[] px = Pixels;
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true)) {
				byte[] row = new byte[1 + m_Width * 4];
				for (int r = m_Height - 1; r >= 0; r--) {
					row[0] = 0;
					for (int x = 0; x < m_Width; x++) {
						Color c = px[r * m_Width + x];
						row[1 + x * 4] = ToByte(c.r);
						row[2 + x * 4] = ToByte(c.g);
						row[3 + x * 4] = ToByte(c.b);
						row[4 + x * 4] = ToByte(c.a);
					}
					z.Write(row, 0, row.Length);
				}
			}
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			WriteBE(ihdr, 0, m_Width);
			WriteBE(ihdr, 4, m_Height);
			ihdr[8] = 8; ihdr[9] = 6;
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", raw.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		// Decodes a non-interlaced 8-bit PNG (grey, grey+alpha, RGB or RGBA) and takes its size.
		public bool LoadImage(byte[] data) {
			// JPG data and 16-bit or interlaced PNGs give false here, and the texture is left
			// unchanged; Unity's LoadImage also reads JPG.
			try {
				if (data == null || data.Length < 8 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71) return false;
				int pos = 8, w = 0, h = 0, colorType = 0;
				var idat = new MemoryStream();
				while (pos + 8 <= data.Length) {
					int len = ReadBE(data, pos);
					string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
					int body = pos + 8;
					if (type == "IHDR") {
						w = ReadBE(data, body); h = ReadBE(data, body + 4);
						colorType = data[body + 9];
						if (data[body + 8] != 8 || data[body + 12] != 0) return false;
					} else if (type == "IDAT") idat.Write(data, body, len);
					else if (type == "IEND") break;
					pos = body + len + 4;
				}
				int bpp = colorType == 6 ? 4 : colorType == 2 ? 3 : colorType == 4 ? 2 : colorType == 0 ? 1 : 0;
				if (bpp == 0 || w <= 0 || h <= 0) return false;
				idat.Position = 0;
				var inflated = new MemoryStream();
				using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(inflated);
				byte[] raw = inflated.ToArray();
				int stride = w * bpp;
				byte[] prev = new byte[stride], cur = new byte[stride];
				Color[] px = new Color[w * h];
				for (int r = 0; r < h; r++) {
					int off = r * (stride + 1);
					byte filter = raw[off];
					for (int i = 0; i < stride; i++) {
						int a = i >= bpp ? cur[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
						int x = raw[off + 1 + i];
						switch (filter) {
							case 1: x += a; break;
							case 2: x += b; break;
							case 3: x += (a + b) / 2; break;
							case 4: x += Paeth(a, b, c); break;
						}
						cur[i] = (byte)x;
					}
					int y = h - 1 - r;
					for (int i = 0; i < w; i++) {
						int p = i * bpp;
						Color col;
						if (bpp >= 3) col = new Color(cur[p] / 255f, cur[p + 1] / 255f, cur[p + 2] / 255f, bpp == 4 ? cur[p + 3] / 255f : 1f);
						else col = new Color(cur[p] / 255f, cur[p] / 255f, cur[p] / 255f, bpp == 2 ? cur[p + 1] / 255f : 1f);
						px[y * w + i] = col;
					}
					byte[] t = prev; prev = cur; cur = t;
				}
				m_Width = w; m_Height = h;
				Pixels = px;
				return true;
			} catch (Exception) {
				return false;
			}
		}

		static int Paeth(int a, int b, int c) {
			int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
			return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
		}
		static byte ToByte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }
		static void WriteBE(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
		static int ReadBE(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }

		static uint[] s_Crc;
		static void WriteChunk(Stream s, string type, byte[] body) {
			byte[] len = new byte[4];
			WriteBE(len, 0, body.Length);
			s.Write(len, 0, 4);
			byte[] tb = System.Text.Encoding.ASCII.GetBytes(type);
			s.Write(tb, 0, 4);
			s.Write(body, 0, body.Length);
			if (s_Crc == null) {
				s_Crc = new uint[256];
				for (uint n = 0; n < 256; n++) {
					uint c = n;
					for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					s_Crc[n] = c;
				}
			}
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in tb) crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
			foreach (byte b in body) crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
			byte[] cb = new byte[4];
			WriteBE(cb, 0, (int)(crc ^ 0xFFFFFFFFu));
			s.Write(cb, 0, 4);
		}
	}

	// A pixel buffer (transparent black when created) that Graphics.DrawTexture paints into while it is active.
	public class RenderTexture : Texture {
		public static RenderTexture active { get; set; }

		/// <summary>
		/// depth and format are ignored; only the size is kept.
		/// </summary>
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { m_Width = width; m_Height = height; }

		internal override Color BlankColor { get { return Color.clear; } }

		/// <summary>
		/// Create does nothing and reports success; in Unity, it makes the GPU texture.
		/// </summary>
		public bool Create() { return true; }
		public void Release() { Pixels = null; }
	}

	public sealed class Graphics {
		// Copies the texture's pixels, scaled, into screenRect of RenderTexture.active, tinted by mat.color and blended
		// over what is there (alpha over). screenRect is in the pixel coordinates that GL.LoadPixelMatrix(0, w, h, 0)
		// sets up in the scripts: x right, y down from the top row; the texture lands upright. A material whose shader
		// name contains "CoverDest" (the scripts' clear shader) replaces the pixels instead of blending.
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) {
			RenderTexture dst = RenderTexture.active;
			if (dst == null || texture == null || screenRect.width <= 0f || screenRect.height <= 0f) return;
			int W = dst.m_Width, H = dst.m_Height;
			Color[] d = dst.Pixels;
			Color tint = mat != null ? mat.color : Color.white;
			bool cover = mat != null && mat.shader != null && mat.shader.name.Contains("CoverDest");
			int x0 = Math.Max(0, (int)Math.Ceiling(screenRect.x - 0.5f)), x1 = Math.Min(W, (int)Math.Ceiling(screenRect.xMax - 0.5f));
			int y0 = Math.Max(0, (int)Math.Ceiling(screenRect.y - 0.5f)), y1 = Math.Min(H, (int)Math.Ceiling(screenRect.yMax - 0.5f));
			for (int ty = y0; ty < y1; ty++) {
				float v = 1f - (ty + 0.5f - screenRect.y) / screenRect.height;
				int row = (H - 1 - ty) * W;
				for (int tx = x0; tx < x1; tx++) {
					float u = (tx + 0.5f - screenRect.x) / screenRect.width;
					Color s = texture.Sample(u, v) * tint;
					if (cover) { d[row + tx] = s; continue; }
					Color o = d[row + tx];
					float a = s.a;
					d[row + tx] = new Color(s.r * a + o.r * (1f - a), s.g * a + o.g * (1f - a), s.b * a + o.b * (1f - a), a + o.a * (1f - a));
				}
			}
		}
	}

	// Matrix calls do nothing (see Graphics.DrawTexture for the coordinates it assumes).
	public sealed class GL {
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadPixelMatrix(float left, float right, float bottom, float top) { }
	}

	public class Mesh : Object {
		Vector3[] m_Vertices = new Vector3[0];
		int[] m_Triangles = new int[0];
		Vector2[] m_UV = new Vector2[0];

		public Mesh() { }

		public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
		/// <summary>
		/// Indices are stored as given, with no check against the vertex count; Unity rejects
		/// triangles that reference vertices out of range and logs an error.
		/// </summary>
		public int[] triangles { get { return (int[])m_Triangles.Clone(); } set { m_Triangles = value == null ? new int[0] : (int[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_UV.Clone(); } set { m_UV = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }

		internal Vector3[] RawVertices { get { return m_Vertices; } }
		internal int[] RawTriangles { get { return m_Triangles; } }
		internal Vector2[] RawUV { get { return m_UV; } }

		internal void CopyFrom(Mesh src) {
			m_Vertices = (Vector3[])src.m_Vertices.Clone();
			m_Triangles = (int[])src.m_Triangles.Clone();
			m_UV = (Vector2[])src.m_UV.Clone();
		}

		internal override Object CloneAsset() {
			Mesh m = new Mesh();
			m.CopyFrom(this);
			return m;
		}
	}

	// Unity semantics: material/materials give this renderer's own instance copies (made once per slot);
	// sharedMaterial(s) give the assigned ones. The arrays handed out are copies.
	public class Renderer : Component {
		Material[] m_Materials = new Material[0];

		public Material sharedMaterial {
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set {
				Material[] a = m_Materials.Length > 0 ? (Material[])m_Materials.Clone() : new Material[1];
				a[0] = value;
				m_Materials = a;
			}
		}
		public Material[] sharedMaterials {
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}
		public Material material {
			get { MakeInstances(); return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { sharedMaterial = value; }
		}
		public Material[] materials {
			get { MakeInstances(); return (Material[])m_Materials.Clone(); }
			set { sharedMaterials = value; }
		}

		void MakeInstances() {
			Material[] a = null;
			for (int i = 0; i < m_Materials.Length; i++) {
				Material m = m_Materials[i];
				if (m == null || ReferenceEquals(m.m_Owner, this)) continue;
				if (a == null) a = (Material[])m_Materials.Clone();
				a[i] = new Material(m);
				a[i].name = m.name + " (Instance)";
				a[i].m_Owner = this;
			}
			if (a != null) m_Materials = a;
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer {
		public Mesh sharedMesh { get; set; }

		// There is no skinning: the baked mesh is a copy of the shared mesh.
		public void BakeMesh(Mesh mesh) {
			if (mesh == null || sharedMesh == null) return;
			mesh.CopyFrom(sharedMesh);
		}
	}

	public class Projector : Behaviour {
		public Material material { get; set; }
	}

	public class GUILayer : Behaviour { }
}
