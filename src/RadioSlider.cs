/*
 * Plays a timed fill on a filled UISprite, optionally with a thumb that tracks the fill ratio.
 * doAnimation adds an Action component. Its step callback maps time to fillAmount, emptying from 1
 * when fullState is set and filling from 0 otherwise. Its end callback clears the busy flag, hides
 * the sprite when autoHide is set and raises endCall. stopAnimation resets the fill and stops
 * every Action on the object, and doAni blocks a second run while one is playing.
 */
using UnityEngine;
using DG.Tweening;

public class RadioSlider : MonoBehaviour
{
    [Header("reference")]
    public UISprite forground; 
    public ThumbFollow thumb; // 圆形光标
    public bool invert;
    /// <summary>
    /// True from doAnimation until the end callback or a reset.
    /// </summary>
    private bool doAni = false;

    [Header("slider parameter")]
    public UIBasicSprite.FillDirection dir = UIBasicSprite.FillDirection.Radial360;
    public float duration = 1;
    public bool fullState = true;
    public bool autoHide = true;
    public bool useThumb = true;// 其实本用途不在此，只是用来显示角度

    public event ED_Void endCall;
	void Start()
	{
        GameUtils.ASSERT(forground != null, "forground null", false);
        GameUtils.ASSERT(thumb != null, "thumb null", true);
        if (thumb) thumb.gameObject.SetActive(false);
        if(useThumb) forground.gameObject.SetActive(false); // 如果使用外边的thumb则不需要
        resetValue(true);
	}

    private void resetValue(bool start)
    {
        doAni = false;
        if (forground.type != UIBasicSprite.Type.Filled) forground.type = UIBasicSprite.Type.Filled;
        forground.fillAmount = fullState ? 1 : 0; // full false zero
        // On the first reset from Start there is no Action to stop yet.
        if (!start) Action.stopAllAction(this.gameObject);
        if(thumb && useThumb) thumb.ResetPoition();
    }
    public void doAnimation()
    {
        if (doAni)
        {
            Debug.LogWarning("In Animation");
            return;
        }
        forground.gameObject.SetActive(true);
        if(thumb && useThumb) thumb.gameObject.SetActive(true); //渲染thumb
        doAni = true;
        forground.invert = invert;
        forground.fillDirection = dir;
        forground.fillAmount = fullState ? 1 : 0;

        Action action = this.gameObject.AddComponent<Action>();
        action.Run = true;
        action.duration = duration;
        action.step += delegate(float time) {
            // e.g. a step time of 0.25 gives a fill of 0.75 with fullState and 0.25 without.
            float amount = fullState ? 1- time : time;
            forground.fillAmount = amount;
            if (thumb && useThumb)  thumb.ChangeValueRadio(amount, this.invert);
        };
        action.overCall += delegate {
            doAni = false;
            if (autoHide)
            {
                forground.gameObject.SetActive(false);
                if (thumb && useThumb) thumb.SetParticleState(false);
            }
            if (endCall != null) endCall();
        };
    }
    public void stopAnimation()
    {
        // Also clears doAni, so doAnimation can start again afterwards.
        resetValue(false);
        forground.gameObject.SetActive(false);
        if (thumb && useThumb) thumb.gameObject.SetActive(false);
    }
}
