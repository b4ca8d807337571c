/*
 * Pins one world coordinate of a target to the value it had at Start, while the other two axes
 * stay free to change each frame.
 */
using UnityEngine;

public class KeepCoordinate : MonoBehaviour {
	public GameObject target;	// 目标物体
	public enum Axis{
		XAXIS,	// X轴
		YAXIS,	// Y轴
		ZAXIS	// Z轴
	}
	public Axis axis = Axis.YAXIS;// 保持坐标的轴
	Vector3 originCoordinate = Vector3.zero;	// 目标物体的起始坐标
	// Use this for initialization
	void Start () {
		// With no target assigned, this component's own object is the one held.
		if (!target) {
			target = this.gameObject;
		}
		originCoordinate = target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: with YAXIS and a starting y of 2, a target moved to (5, 7, 1) is reset to (5,
		// 2, 1).
		switch (axis) {
		case Axis.XAXIS:
			target.transform.position = new Vector3 (originCoordinate.x, target.transform.position.y, target.transform.position.z);
			break;
		case Axis.YAXIS:
			target.transform.position = new Vector3 (target.transform.position.x, originCoordinate.y, target.transform.position.z);
			break;
		case Axis.ZAXIS:
			target.transform.position = new Vector3 (target.transform.position.x, target.transform.position.y, originCoordinate.z);
			break;
		default:
			break;
		}
	}
}
