/*
 * Tests for painting on XMCanvas. MakeCanvas builds a camera, a node whose material uses the given
 * main texture, a 4 x 4 quad collider and a canvas with a square texture and a tile size. It then
 * sets the default canvas material and runs one frame. AtUV turns a texture coordinate into a
 * point on the quad, and DrawnPixel reads the painted render texture back. The tests check hits
 * and misses, painted pixels, the covered-tile fraction IsFinishDraw compares against, Clear, and
 * SaveResultToTexture.
 */
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests {

	// The paint canvas (XMCanvas) as the make-up and nail scenes use it: a 4 x 4 quad with a mesh collider,
	// 10 units in front of the main camera, painted by rays from the camera.
	public class CanvasTests : GameTest {

		static XMCanvas MakeCanvas(int size, int tile, Texture2D mainTex) {
			XMCanvas canvas;
			using (EngineLoop.Defer()) {
				Build.MainCamera(null);
				GameObject go = Build.Node("Lipstick");
				Build.Renderer<MeshRenderer>(go).sharedMaterial.mainTexture = mainTex;
				Build.Add<MeshCollider>(go, c => c.sharedMesh = Build.Quad(4, 4));
				canvas = Build.Add<XMCanvas>(go, c => { c.TextureWith = size; c.TextureHeigth = size; c.FillTileSpace = tile; });
			}
			canvas.SetDefaultCanvasMaterial();
			Wait(1f / 60);
			return canvas;
		}

		// The world point on the canvas quad at texture coordinate (u, v).
		static Vector3 AtUV(float u, float v) { return new Vector3(-2 + 4 * u, -2 + 4 * v, 0); }

		static Color DrawnPixel(XMCanvas canvas, int x, int y) {
			// ReadPixels copies from the active render texture, so the drawn texture is made
			// active for the copy and then reset to null.
			RenderTexture drawn = (RenderTexture)canvas.CanvasMaterial.GetTexture("_DrawTex");
			var read = new Texture2D(drawn.width, drawn.height);
			RenderTexture.active = drawn;
			read.ReadPixels(new Rect(0, 0, drawn.width, drawn.height), 0, 0);
			RenderTexture.active = null;
			return read.GetPixel(x, y);
		}

		[Fact]
		public void StrokesPaintTheCanvasAndCountTilesUntilCleared() {
			var face = new Texture2D(8, 8);
			var skin = new Color(0.9f, 0.7f, 0.6f, 1f);
			Color[] px = face.GetPixels();
			for (int i = 0; i < px.Length; i++) px[i] = skin;
			face.SetPixels(px);
			// 64 / 16 gives 4 tiles per side, 16 in all.
			XMCanvas canvas = MakeCanvas(64, 16, face);	// 4 x 4 tiles

			// x = 3 lies outside the quad, which spans -2 to 2, so nothing is hit or counted.
			Assert.False(canvas.DrawPoint(new Vector3(3, 0, 0), Color.red, Vector2.one));
			Assert.False(canvas.IsFinishDraw(0.01f));

			Assert.True(canvas.DrawPoint(AtUV(0.25f, 0.25f), Color.red, Vector2.one * 2));
			Assert.Equal(1f, DrawnPixel(canvas, 16, 16).r, 3);
			// Pixel (16,16) is red, while (48,48) was never drawn and keeps alpha 0.
			Assert.Equal(0f, DrawnPixel(canvas, 48, 48).a, 3);
			// One tile of 16 is covered: the check passes at 1/16 and fails at 1.5/16. A second
			// hit in that tile doesn't raise the count.
			Assert.True(canvas.IsFinishDraw(1 / 16f));
			Assert.False(canvas.IsFinishDraw(1.5f / 16));
			Assert.True(canvas.DrawPoint(AtUV(0.2f, 0.2f), Color.red, Vector2.one));	// same tile again
			Assert.False(canvas.IsFinishDraw(1.5f / 16));

			for (int y = 0; y < 4; y++)
				for (int x = 0; x < 4; x++) {
					// Even with 15 of 16 tiles painted, the call without an argument stays false
					// until the last tile is drawn.
					Assert.False(canvas.IsFinishDraw());
					Assert.True(canvas.DrawPoint(AtUV(0.125f + x * 0.25f, 0.125f + y * 0.25f), Color.red, Vector2.one));
				}
			Assert.True(canvas.IsFinishDraw());

			canvas.Clear();
			Assert.False(canvas.IsFinishDraw(0.01f));
			// Clear resets the tile count and leaves the drawn texture transparent.
			Assert.Equal(0f, DrawnPixel(canvas, 16, 16).a, 3);

			var saved = new MakeUpElement(canvas.gameObject).saveTexture;
			Assert.Equal(new Color(1, 1, 1, 1), saved.GetPixel(3, 3));
			// The save starts white. Saving with nothing drawn gives every pixel the main
			// texture's skin colour; alpha is not compared.
			canvas.SaveResultToTexture(ref saved);
			foreach (Color c in saved.GetPixels()) {
				Assert.Equal(skin.r, c.r, 3);
				Assert.Equal(skin.g, c.g, 3);
				Assert.Equal(skin.b, c.b, 3);
			}
		}

		[Fact]
		public void AHitAtTheFarEdgeCountsInTheLastTile() {
			// 256 / 50 gives 5 tiles per side (5 * 50 = 250), leaving 6 pixels.
			XMCanvas canvas = MakeCanvas(256, 50, new Texture2D(8, 8));	// 5 x 5 tiles, 6 pixels left over

			// u = 0.999 lands near pixel 255, inside the 6 leftover pixels, yet it counts as tile
			// 4.
			Assert.True(canvas.DrawPoint(AtUV(0.999f, 0.998f), Color.red, Vector2.one));
			Assert.True(canvas.IsFinishDraw(1 / 25f));
			Assert.True(canvas.DrawPoint(AtUV(0.9f, 0.9f), Color.red, Vector2.one));	// the last tile's middle
			// Pixel 230 is also in tile 4, so the count stays at 1 of 25.
			Assert.False(canvas.IsFinishDraw(1.5f / 25));
			Assert.True(canvas.DrawPoint(AtUV(0.1f, 0.9f), Color.red, Vector2.one));	// another tile still counts
			Assert.True(canvas.IsFinishDraw(2 / 25f));
		}
	}
}
