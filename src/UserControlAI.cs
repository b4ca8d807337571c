/*
 * Walks the selected role toward a target with a NavMeshAgent and re-paths only when the target
 * moves beyond a tolerance. Within stoppingDistance it stops, zeroes the animator Speed, and fires
 * walkCall. It also places the object at a transform and loads or saves dress data under the
 * persistent data path.
 */
using UnityEngine;

public class UserControlAI : RoleChange {
	public NavMeshAgent agent;
	public Transform target;

	public float stoppingDistance = 1.5f;

	private Vector3 targetPos=Vector3.zero;

	private float targetChangeTolerance = 1.0f;

	public ED_Void walkCall;

	[HideInInspector]
	public CustomAnimator characterAnimation;

	PrincessRole roleCtrl;


	// Use this for initialization
	void Start () {
		base.Start ();
		if (!agent)
			Debug.LogError ("No agent");
		
		roleCtrl = role.GetComponentInChildren<PrincessRole> ();
		characterAnimation = role.GetComponentInChildren<CustomAnimator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (target != null)
		{
			// targetPos starts at the origin, so a target within 1 unit of the origin never
			// triggers SetDestination.
			if((target.position-targetPos).magnitude>targetChangeTolerance){
				targetPos=target.position;
				agent.SetDestination(targetPos);
				characterAnimation.animator.SetFloat ("Speed", 1.0f);
			}
			
			// Distance is measured to the stored targetPos, so target moves inside the tolerance
			// do not shift the stop point.
			var targetVector = targetPos - transform.position;
			if(targetVector.magnitude < stoppingDistance)
			{
				characterAnimation.animator.SetFloat ("Speed", 0);
				// Clearing target makes walkCall fire only once per arrival.
				target = null;
				agent.Stop ();

				if(walkCall!=null)
					walkCall();
			}
		}
	}

	public void SetPosition(Transform target)
	{
		this.transform.position = target.position;
		this.transform.rotation = target.rotation;
	}

	public void LoadDress(string name)
	{
		try {
			string fileName=Application.persistentDataPath+"/"+name;
			roleCtrl.LoadRolePList(fileName);
		}
		catch(System.Exception) {
			Debug.LogError ("Save Error");
			throw;
		}
	}

	public void SaveDress(string name)
	{
		try {
			string fileName=Application.persistentDataPath+"/"+name;
			roleCtrl.SaveRolePList(fileName);
		}
		catch(System.Exception) {
			Debug.LogError ("Save Error");
			throw;
		}

	}
}
