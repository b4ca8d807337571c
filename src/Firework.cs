/*
 * Launches fireworks along curved paths from shootPosition. A repeating schedule fires one every
 * autoShootTime seconds toward a random point inside a box. A touch on this object fires one
 * toward the hit point, limited by manualShootTime. Each launch spawns a pooled ParabolaMove
 * entity and gives it an explosion prefab picked by GameUtils.RandomListNotRepeat with
 * randomHashSet.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class Firework : MonoBehaviour
{
	[Header("Reference")]
	public Transform shootPosition;
	public List<Transform> randomPosition;
	public List<GameObject> boomParticle;
	public GameObject refParticle;
	public GameObject clickParticle;

	[Header("Controller")]
	public float manualShootTime = 0.5f;
	public float autoShootTime = 10.0f;

	private HashSet<int> randomHashSet = new HashSet<int>();
	
	void Start ()
	{
		GameUtils.ASSERT(shootPosition != null,"shootPosition null");
		GameUtils.ASSERT(refParticle != null,"refParticle null");
		GameUtils.ASSERT(randomPosition.Count>0,"randomPosition null");
		GameUtils.ASSERT(boomParticle.Count>0,"boomParticle null");
		GameUtils.ASSERT(clickParticle != null,"clickParticle null");
		DragObject drag = GetComponent<DragObject>();
		drag.OnTouchEnd+= OnTouchAreaEnd;
		// The drag component only reports touches, and the object itself never moves.
		drag.CanDragMove = false;
		drag.NoTouchEffect = true;

		Schedule sc = Schedule.schedule(gameObject,delegate(float time)
			                     {
			ParabolaMove para = CreateParaMove(true);
			Vector3 pos = GetRandomPosition();
			para.Shoot(pos);
			return;
		}
		);

		sc.interval = autoShootTime;

		PrefabSingleton<ActiveObject>.Instance.ActiveGameObject("FireTip");
	}

	ParabolaMove CreateParaMove(bool playSound)
	{
		var boom = GameUtils.RandomListNotRepeat(boomParticle,randomHashSet);
		var go = PoolManager.Pools["FireworkPool"].Spawn("ParamoveEntity").gameObject;
		go.transform.position = shootPosition.position;
		go.transform.rotation = shootPosition.rotation;

		var script = go.GetComponent<ParabolaMove>();
		if(script)
		{
			script.particleBoom = boom;
			script.playSound = playSound;
		}
		else
		{
			Debug.LogWarning("Losing Parabola");
		}

		return script;
	}

	Vector3 GetRandomPosition()
	{
		// Four reference points bound the box: x runs from point 0 to point 1, y from point 2 to
		// point 0, and z from point 2 to point 3. Their local positions are cut to whole numbers,
		// and the result is turned into world space.
		float vx = GameUtils.RandomInt((int)randomPosition[0].localPosition.x,(int)randomPosition[1].localPosition.x);
		float vy = GameUtils.RandomInt((int)randomPosition[2].localPosition.y,(int)randomPosition[0].localPosition.y);
		float vz = GameUtils.RandomInt((int)randomPosition[2].localPosition.z,(int)randomPosition[3].localPosition.z);

		Vector3 pos = new Vector3(vx,vy,vz);

		return transform.TransformPoint(pos);
	}

	bool OnTouchAreaEnd(DragObject sender)
	{
        RaycastHit hit;
        if (WJUtils.CanClick("shoot", manualShootTime) && GameUtils.raycastHit(name,false,out hit))
        {
			// Touch shots fly without sound and add a click particle at the hit point.
			ParabolaMove para = CreateParaMove(false);
			para.Shoot(hit.point);
			GameObject particle = NGUITools.AddChild(gameObject,clickParticle);
			particle.transform.position = hit.point;
			PrefabSingleton<GameUtils>.Instance.invokEvent("StopFireTip");
		}
		return false;
	}
}
