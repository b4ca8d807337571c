/*
 * Plays numbered effect prefabs under Art/effectRoot and toggles a photo005 object held in both
 * hands, driven by orders from the event base class. Index 4 is the hand toggle: it destroys any
 * current effect and flips the two hand objects. Any other index spawns that effect, replaces a
 * different one, or removes the effect when the same prefab is already showing. lastIndex lets a
 * switch away from index 4 hide the hand objects.
 */
using UnityEngine;
using System.Collections.Generic;
public class EffectEvent : EventBase {
    private GameObject effectRoot;
    protected GameObject mEffect;
    protected bool isPlayed = false;
    public List<GameObject> effectList;
    public GameObject handL;
    public GameObject handR;
    protected int lastIndex = -1;
    protected override void Start () {
        base.Start();
        effectRoot = GameObject.Find("Art/effectRoot");
        if(effectRoot == null)
            return ;
    }

    public override void ExeOrder(int index) {
        if(WJUtils.RandomInt(5) == 0) {
            if(!Common.IsPlaySoundEffect("P014:008"))
                Common.PlaySoundEffect("P014:008");
        }
        if (index != 4)
        {
            // With no effect present, a new one is spawned. Coming from index 4 also hides the
            // hand objects first.
            if (mEffect == null)
            {
                if (lastIndex == 4)
                {
                    WJUtils.FindGameObjectByName(handL, "photo005").SetActive(false);
                    WJUtils.FindGameObjectByName(handR, "photo005").SetActive(false);
                }
                mEffect = (GameObject)Instantiate(effectList[index]);
                // The copy is named after its prefab so the next order can tell whether the same
                // effect was asked for.
                mEffect.name = effectList[index].name;
                mEffect.transform.parent = effectRoot.transform;
            }
            else if(mEffect != null && mEffect.name != effectList[index].name)
            {
                Destroy(mEffect);
                mEffect = (GameObject)Instantiate(effectList[index]);
                mEffect.name = effectList[index].name;
                mEffect.transform.parent = effectRoot.transform;
            }
            else
            {
                // The same prefab as the one showing was ordered, so the order acts as an off
                // switch.
                Destroy(mEffect);
            }
        }
        else {
            Destroy(mEffect);
            GameObject leftHandItem = WJUtils.FindGameObjectByName(handL, "photo005");
            GameObject rightHandItem = WJUtils.FindGameObjectByName(handR, "photo005");
            // The left hand's state decides for both hands, keeping the two in step.
            if (leftHandItem.activeSelf)
            {
                leftHandItem.SetActive(false);
                rightHandItem.SetActive(false);
            }
            else
            {
                WJUtils.FindGameObjectByName(handL, "photo005").SetActive(true);
                WJUtils.FindGameObjectByName(handR, "photo005").SetActive(true);
            }
        }
        lastIndex = index;
    }
}
