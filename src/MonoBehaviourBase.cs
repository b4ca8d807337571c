/*
 * Base component holding two inspector flags: showGUI (off) and debugLog (on).
 */
using UnityEngine;

public class MonoBehaviourBase : MonoBehaviour {
	public bool showGUI = false;
	public bool debugLog = true;
}
