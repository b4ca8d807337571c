/*
 * Plain data holder for a bar entry's values and references.
 */
using UnityEngine;

public class BarItem : MonoBehaviour {

	public string markName;

	public int index=-1;
	public int type =-1;

	public GameObject node;

	public RadioSlider userData;

	public float value;

}
