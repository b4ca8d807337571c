/*
 * Pairs a GameObject with a Texture2D and an isSaved flag that both constructors set to false. The
 * one-argument form creates a blank texture sized like the renderer's _MainTex.
 */
using UnityEngine;

public class MakeUpElement {

	public GameObject target;
	public Texture2D saveTexture;
	public bool isSaved = false;
	public MakeUpElement(GameObject oj, Texture2D texture) {
		this.target = oj;
		this.saveTexture = texture;
		this.isSaved = false;
	}
	
	public MakeUpElement(GameObject oj) {
		this.target = oj;
		this.saveTexture = new Texture2D (target.GetComponent<Renderer>().material.GetTexture ("_MainTex").width, target.GetComponent<Renderer>().material.GetTexture ("_MainTex").height);
		this.isSaved = false;
	}
}
