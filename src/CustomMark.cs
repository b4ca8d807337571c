/*
 * Plain data component describing a named mark: transform values, a linked node, an index and
 * type, an attached object, and an open flag.
 */
using UnityEngine;

public class CustomMark : MonoBehaviour
{
    public string markName;
    public Vector3 position = Vector3.zero;
    public Vector3 eulerAngles = Vector3.zero;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 scale = Vector3.one;
    public GameObject node = null;
    public int index = -1;
    public int type = -1;
    public Object userData = null;

    public bool open = true;

    /// <summary>
    /// Clears the identity and link fields; rotation, scale and open keep their current values.
    /// </summary>
    public void reset()
    {
        markName = string.Empty;
        position = Vector2.zero;
        eulerAngles = Vector3.zero;
        node = null;
        index = -1;
        type = -1;
        userData = null;
    }
} // end CustomMark
