/*
 * Sets up an LBFluidWave liquid surface on its object. It colors the fluid, can fill it from zero
 * to height with a DOTween tween, starts a few small random waves, and can remove the BoxCollider
 * after one second. Drink empties the liquid by scaling it to zero, and Pour raises the level to
 * height.
 */
using UnityEngine;
using DG.Tweening;

public class FluidCtrl : MonoBehaviour {
    private LBFluidWave water;
    public Color waterColor = new Color(0.1f,0.8f,1.0f,0.9f);
    public bool addWave = true;
    public float height = 0.05f;
    public bool fromZero = true;
    public bool removeCollider = true;
    void Awake () {
        water = GetComponent<LBFluidWave>();
        // The level starts at zero; with fromZero off it stays there until Pour is called.
        water.BaseHeight = 0.0f;
        water.Color = waterColor;
        if(fromZero)
            Pour(1f);
        if (addWave) {
            for(int i = 0 ; i < 5 ; ++i) {
                // Each wave starts within 0.02 of the local origin on both axes.
                Vector2 pos = new Vector2(Random.Range(-0.02f,0.02f),Random.Range(-0.02f,0.02f));
                water.AddWaveInLocalPosition(pos);
            }
        }
	    if(removeCollider) {
            Schedule.scheduleOnce(gameObject,(float _default) => {
                BoxCollider col = GetComponent<BoxCollider>();
                if(col) {
                    Destroy(col);
                }
            },1f);   
        }
    }
	// Update is called once per frame
	void Update () {
	}

    public void Drink(float time,DG.Tweening.TweenCallback call) { 
        // Shrinks the Y scale to zero over time seconds, then runs the callback.
        transform.DOScaleY(0.0f,time).OnComplete(call);
    }

    public void Pour(float time) {
        // Kills the earlier pour tween (its id is this object) without completing it, so a repeated
        // pour starts from the current level.
        DG.Tweening.DOTween.Kill(gameObject,false);
        DG.Tweening.DOTween.To(() => water.BaseHeight,(float value) => water.BaseHeight = value,height,time).SetId(gameObject);
    }
}
