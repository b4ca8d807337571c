using UnityEngine;

/// <summary>
/// 场景脚本基类
/// </summary>
public class SceneBase : MonoBehaviourBase {

	public PMiniGame pbase;

	protected virtual void Awake(){
	}

	// Use this for initialization
	protected virtual void Start () 
	{
		// A pbase set in the Inspector is kept; otherwise the first PMiniGame found is used.
		if (!pbase) {
			pbase=FindObjectOfType<PMiniGame>();
		}

		// init runs after pbase is resolved, so overrides can use it.
		init();
	}

	protected virtual void init()
	{
	}
}
