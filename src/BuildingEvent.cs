/*
 * Switches scene building and backdrop objects on and off in response to numbered orders from the
 * event base class, fading some of them with HOTween material color tweens. ExeOrder compares each
 * index with the one before it. A repeated index toggles that object's visibility when isNoOne is
 * set, while a new index shows it and fades it in if its name starts with carpet. An order may
 * also play a sound effect at random.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingEvent : EventBase {
	public List<GameObject> buildingList = new List<GameObject>();
    /// <summary>
    /// Index of the previous order; it is -1 until the first call, so the first order always counts
    /// as new.
    /// </summary>
    protected int lastIndex = -1;

    public bool isNoOne = false;
    public bool onlyOne = false;
    /// <summary>
    /// Counts repeats of the same index: odd counts fade the object out and even counts fade it
    /// back in. It is reset to 0 on a new index.
    /// </summary>
    protected int count = 0;
    
    protected override void Start () {
        base.Start();
        
    }

    public override void ExeOrder(int index) {
        // The sound plays only when RandomInt(5) returns 0 and the same sound is not already
        // playing.
        if(WJUtils.RandomInt(5) == 0) {
            if(!Common.IsPlaySoundEffect("P012:006"))
                Common.PlaySoundEffect("P012:006");
        }
        // With onlyOne set, every listed object is hidden first, so only the one named by index
        // stays on.
        if(onlyOne) {
            for(int i = 0 ; i < buildingList.Count ; ++ i) {
                buildingList[i].SetActive(false);
            }
        }
        if(index < buildingList.Count && buildingList[index]) {
            buildingList[index].SetActive(true);
        }
        if(lastIndex == index && index < buildingList.Count) {
            if(isNoOne) {
                ++ count;
                // Example: the second call with an index raises count to 1 and fades out; the
                // third raises it to 2 and fades back in.
                if(count % 2 != 0) {
                    Holoville.HOTween.TweenParms tw = new Holoville.HOTween.TweenParms();
                    tw.Prop("color",new Color(1f, 1f, 1f, 0.0f));
                    tw.OnComplete(delegate() {
                        // The object is deactivated only after the 0.25 s fade to zero alpha has
                        // finished, so the fade stays visible.
                        buildingList[index].SetActive(false);
                    });
                    Holoville.HOTween.HOTween.To(buildingList[index].renderer.material,0.25f,tw);
                }
                else {
                    buildingList[index].SetActive(true);
                    Holoville.HOTween.TweenParms tw = new Holoville.HOTween.TweenParms();
                    tw.Prop("color",new Color(1f, 1f, 1f, 1.0f));
                    Holoville.HOTween.HOTween.To(buildingList[index].renderer.material,0.25f,tw);
                }
            }
        }
        else if(lastIndex != index && index < buildingList.Count) {
            if(buildingList[index].name.StartsWith("back")) {
                buildingList[index].SetActive(true);
            }
            else if(buildingList[index].name.StartsWith("carpet")) {
                buildingList[index].SetActive(true);
                // Alpha starts at zero so the 0.5 s tween fades the carpet in.
                buildingList[index].renderer.material.color = new Color(1f,1f,1f,0.0f);
                Holoville.HOTween.TweenParms tw = new Holoville.HOTween.TweenParms();
                tw.Prop("color",new Color(1f, 1f, 1f, 1.0f));
                Holoville.HOTween.HOTween.To(buildingList[index].renderer.material,0.5f,tw);
            }
            count = 0;

        }
        
        lastIndex = index;
    }
}
