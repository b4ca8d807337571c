/*
 * Drives the _Rim and _Inside floats of the replaced materials in two ways: from curves on every
 * physics step, or by a timed fade that RegulateRim switches on and off. Start runs the base Start
 * and ReplaceAllMaterial before either path reads replacementList. danceState stops repeated show
 * or hide calls from restarting a fade.
 */
using System.Collections.Generic;
using UnityEngine;
using WellFired.Shared;

public class ShaderEffect : MatirialReplaceTarget {

	public bool RimEffect=false;
	public AnimationCurve rimCurve;
	public AnimationCurve insideCurve;
	public float shaderTime=1.0f;

	public bool timeEffect=true;
	
	// Use this for initialization
	protected override void Start() {
		base.Start ();
		ReplaceAllMaterial ();
	}

	private bool danceState=false;

	// Update is called once per frame
	void FixedUpdate() {
		// With timeEffect off, only the RegulateRim fades set these properties.
		if (!timeEffect) {
			return;
		}

		// Curves are sampled at Time.fixedTime since startup, not since the effect began. An empty
		// curve leaves its property untouched.
		foreach (var rp in replacementList.List) {
			foreach (Material r in rp.render.materials) {
				// A material without _Rim ends the whole step, so later renderers are skipped for
				// that step.
				if (!GameUtils.ASSERT(r.HasProperty("_Rim"), "No rim property in", true))
					return;

				if(rimCurve.keys.Length>0)
					r.SetFloat ("_Rim", rimCurve.Evaluate (Time.fixedTime));
				
				if(insideCurve.keys.Length>0)
					r.SetFloat ("_Inside", insideCurve.Evaluate (Time.fixedTime));
			}
		}
	}

	public void RegulateRim(bool show) {
		if (RimEffect) {
			if (show) {
				// Already shown, so the call returns instead of restarting the fade from zero.
				if (danceState) {
					return;
				}

				danceState = true;

				// Stops a running fade-out first, as hide does with the fade-in.
				Action.stopAllAction (gameObject);

				// For a given time, _Rim becomes 1.2 times time and _Inside becomes time, with
				// Lerp clamping time to 0..1. At time 0.5 they are 0.6 and 0.5.
				Action.runAction (gameObject, delegate(float time) {
					foreach (var rp in replacementList.List) {
						foreach (Material r in rp.render.materials) {
							if (!GameUtils.ASSERT (r.HasProperty ("_Rim"), "No rim property in", true))
								return;
							r.SetFloat ("_Rim", Mathf.Lerp (0, 1.2f, time));
							r.SetFloat ("_Inside", Mathf.Lerp (0, 1.0f, time));
						}
					}
					}, shaderTime);
			} else {
				if (!danceState) {
					return;
				}
				
				danceState = false;

				Action.stopAllAction (gameObject);

				// This mirrors the fade-in in reverse, so time 0.5 gives 0.6 and 0.5 on the way
				// down.
				Action.runAction (gameObject, delegate(float time) {
					foreach (var rp in replacementList.List) {
						foreach (Material r in rp.render.materials) {
							if (!GameUtils.ASSERT (r.HasProperty ("_Rim"), "No rim property out", true))
								return;
							r.SetFloat ("_Rim", Mathf.Lerp (1.2f, 0, time));
							r.SetFloat ("_Inside", Mathf.Lerp (1.0f, 0, time));
						}
					}
					}, shaderTime);
			}
		}
	}
}
