// Stand-in for the studio framework's LBFluidWave: a liquid surface's level, colour and the waves added to it (nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class LBFluidWave : MonoBehaviour {
	public float BaseHeight;
	public Color Color = Color.white;
	public List<Vector2> Waves = new List<Vector2>();

	public void AddWaveInLocalPosition(Vector2 pos) {
		Waves.Add(pos);
	}
}
