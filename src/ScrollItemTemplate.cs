/*
 * Holds scroll item template fields and a static key-to-template table; Lis calls Dic before
 * scanning the table and returns every entry whose key starts with the colon-joined keys.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ScrollItemTemplate {
    public string key;
    public string Type;
    public bool CanDrag;
    public bool IsPaintbrush;
    public string Icon;
    public string IconDrag;
    public string Offset;
    public string Collision;
    public string CollisionIcon;
    public string LockType;
    public bool IsLocked;
    public bool CanGetFree;
    public int Costed;
    public string LevelCondition;
    protected static Dictionary<string, ScrollItemTemplate> msData = new Dictionary<string, ScrollItemTemplate>();
    protected static bool msIsInit = false;
    public static List<ScrollItemTemplate> Lis(params object[] keys) {
        Dic();
        // With no keys, str stays empty and every entry is returned.
        string str = string.Empty;
        foreach (object key in keys) {
            str += key.ToString() + ":";
        }
        List<ScrollItemTemplate> result = new List<ScrollItemTemplate>();
        foreach (KeyValuePair<string, ScrollItemTemplate> kv in msData) {
            // Adding ":" to each key matches whole segments: keys ("a", 1) give "a:1:", which
            // matches "a:1" and "a:1:x" but not "a:10".
            if ((kv.Key.ToString() + ":").StartsWith(str)) {
                result.Add(kv.Value);
            }
        }
        return result;
    }
}
