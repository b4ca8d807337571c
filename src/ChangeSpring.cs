/*
 * Every frame, including the first, re-collects all SpringSkeleton components under this object
 * and sets each DynamicRatio to destDynamic where it differs.
 */
using UnityEngine;

public class ChangeSpring : MonoBehaviour {
    public float destDynamic = 0.3f;

    TORVILOR.SpringSkeleton[] skeleton = new TORVILOR.SpringSkeleton[0];

    void Start() {
        change();
    }
    void Update() {
        change();
    }

    void change() {
        // Queried again on each call, so skeletons added after Start are covered too.
        skeleton = GetComponentsInChildren<TORVILOR.SpringSkeleton>();
        for (int i = 0; i < skeleton.Length; i++) {
            if (skeleton[i].DynamicRatio != destDynamic) {
                skeleton[i].DynamicRatio = destDynamic;
            }
        }
    }
}
