/*
 * Handles group photo orders for the photo prince and princess. A new pose index goes to both
 * roles, and their single-role events are reset so that their next order counts as new. Index 3
 * turns off the spring skeleton on the princess's active dress_ children, and any other index
 * turns it on. A static instance lets the role events reach this component.
 */
using UnityEngine;

public class GroupPhototEvent : EventBase {
    public PhotoPrince prince;
    public PhotoPrincess princess;
    public static GroupPhototEvent instance;
    public int lastIndex = -1;
    /// <summary>
    /// Returns the instance set in Awake, or creates a new object carrying the component if none
    /// exists yet.
    /// </summary>
    public static GroupPhototEvent GetInstance() {
        if (instance == null) {
            GameObject gameObject = new GameObject("GroupPhototEvent");
            instance = gameObject.AddComponent<GroupPhototEvent>();
        }
        return instance;
    }
    
    private void Awake() {
        instance = this;
    }

    protected override void Start () {
        base.Start();
    }

    public override void ExeOrder(int index) {
        if(WJUtils.RandomInt(5) == 0) {
            if(!Common.IsPlaySoundEffect("P011:005"))
                Common.PlaySoundEffect("P011:005");
        }
        
        Debug.Log("%%%" + lastIndex);
        if(index != 3)
        {
            SetDress(true);
        }
        else
        {
            SetDress(false);
        }
        // A repeated index only changes the dress state; the pose is sent only when the index
        // changes.
        if(lastIndex != index) {
            prince.GroupPhoto(index);
            princess.GroupPhoto(index);
            gameObject.GetComponent<PrinceEvent>().lastIndex = -1;
            gameObject.GetComponent<PrincessEvent>().lastIndex = -1;
        }
        lastIndex = index;
    }


    public void SetDress(bool enable)
    {
        foreach (Transform t in princess.transform)
        {
            // Only active dress children are changed; inactive ones keep their current setting.
            if (t.gameObject.name.StartsWith("dress_") && t.gameObject.activeSelf)
            {
                t.GetComponent<TORVILOR.SpringSkeleton>().SetEnable(enable);
                
                Debug.Log(t.gameObject.name);
            }
        }
    }
}
