/*
 * Moves an object along a curved path to a target point. Shoot attaches the flight trail
 * particles. StartShoot, run at once or after a delay, picks the speed, start angle and bend
 * direction, then starts the toShoot coroutine. Each frame the object aims at the target and tilts
 * by an angle that shrinks as it gets closer, so the path bends and then straightens. Within 0.1
 * units it stops, and FlyOver spawns the explosion, fades the trails and calls overCall.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParabolaMove : MonoBehaviour
{

	[Header("Particle")]
	public List<GameObject> particleFly = new List<GameObject>();
	public GameObject particleBoom;
	public float fadeTime = 1.0f;

    //控制
	[Header("Controller")]
	public bool randomSpeed = true;
	[SingleLine]
	public RangeOfIntegers rangeSpeed = new RangeOfIntegers();
	public bool randomAngle = true;
	[SingleLine]
	public RangeOfIntegers rangeAngle = new RangeOfIntegers();
	[Range(0.1f,10.0f)]
	public float moveSpeed = 10.0f;
	[Range(5.0f,80.0f)]
	public float beginShootAngle = 5.0f;
	public bool randomInverse = true;
	public bool autoDestroy = false;
	public bool fixAngle = false;
    public bool playSound = true;

    public ED_Void overCall;

	private Vector3 targetPosition = Vector3.zero;
	private bool isRunning = false;
	private float distanceToTarget;
	private bool inverse;

	private List<GameObject> flyTrails = new List<GameObject>();

	/// <summary>
	/// StartShoot measures distanceToTarget again for each shot: a pooled object that is reused
	/// runs no Start.
	/// </summary>
	void Start()
	{
		distanceToTarget = Vector3.Distance(transform.position, targetPosition);
	}

	IEnumerator toShoot()
	{
		while(isRunning)
		{
			transform.LookAt(targetPosition, Vector3.up);
			
			// The tilt scales with the share of distance left, capped at 1. For example, with
			// beginShootAngle 30 and half the distance left, the tilt is 15 degrees.
			float angle = Mathf.Min(1.0f, Vector3.Distance(transform.position, targetPosition)/ distanceToTarget)*beginShootAngle;
			if(!inverse)
			{
				// inverse flips the sign of the pitch, so the arc bends the other way.
				transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-angle,-beginShootAngle,beginShootAngle), 0, 0);
			}
			else
			{
				transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(angle,-beginShootAngle,beginShootAngle), 0, 0);
			}
			
			float currentDist = Vector3.Distance(transform.position, targetPosition);

			// Each step is capped at the remaining distance, so the object cannot pass the target
			// in one frame.
			transform.Translate(Vector3.forward * Mathf.Min(moveSpeed * Time.deltaTime,currentDist));

			if(fixAngle)
			{
				transform.rotation = Quaternion.identity;
			}

			// currentDist is measured before the move, so arrival is detected on the frame after
			// the object comes within 0.1.
			if (currentDist <= 0.1f)
			{
				isRunning = false;
				FlyOver();
				if(overCall != null)
				{
					overCall();
				}
			}


			yield return null;
		}
	}

	public void Shoot(Vector3 position,float delayTime = 0.0f)
	{
		//生成飞行特效
		// The last shot's trails are forgotten, so a reused pooled object keys its cleanup
		// off this shot's first trail.
		flyTrails.Clear();
		for (int i=0;i<particleFly.Count;i++)
		{
			flyTrails.Add(NGUITools.AddChild(gameObject,particleFly[i]));
		}

		if (delayTime > 0.0f)
		{ 
			Schedule.scheduleOnce(this.gameObject,delegate(float time){
				StartShoot(position);
				return;
			}

			, delayTime);
		}
		else
		{
			StartShoot(position);
		}
	}

	void StartShoot(Vector3 position)
	{
		if(randomSpeed)
		{
			// The random values replace moveSpeed and beginShootAngle, so the inspector values are
			// lost for later shots.
			moveSpeed = GameUtils.RandomInt(rangeSpeed.Minimum,rangeSpeed.Maximum); 
		}

		if(randomAngle)
		{
			beginShootAngle = GameUtils.RandomInt(rangeAngle.Minimum,rangeAngle.Maximum);
		}

		isRunning = true;
		targetPosition = position;
		distanceToTarget = Vector3.Distance(transform.position, targetPosition);
		
		if(randomInverse)
		{
			inverse = GameUtils.Hit();
		}

        if (playSound)
        {
            Common.PlaySoundEffect("P006:005");
        }

        StartCoroutine("toShoot");
	}

	void FlyOver()
	{
		//特效
		if(particleBoom)
		{
            // The spawned instance is kept apart, so particleBoom stays the prefab for the next shot.
            GameObject boom = NGUITools.AddChild(gameObject.transform.parent.gameObject, particleBoom);
			boom.transform.position = targetPosition;
            if (playSound)
            {
                Common.PlaySoundEffect("P006:006");
            }
		}

		ParticleControlFade fade = null;
		AutoDestructParticleSystem auto = null;

		for(int i=0;i<flyTrails.Count;i++)
		{
			if(flyTrails[i])
			{
				// Only trails that have ParticleControlFade fade out, over fadeTime seconds.
				if(fade = flyTrails[i].GetComponent<ParticleControlFade>())
				{
					fade.fadeoutTime = fadeTime;
					fade.FadeOut();
				}

			}
		}

		// Cleanup depends on the first trail. If it has an AutoDestructParticleSystem, its
		// callback destroys or deactivates this object; otherwise only that trail is hidden and
		// this object stays active.
		if(flyTrails[0])
		{
			if(auto = flyTrails[0].GetComponent<AutoDestructParticleSystem>())
			{
				auto.DestroyCall += delegate {
					if(autoDestroy)
					{
						Destroy(gameObject);
					}
					else
					{
						gameObject.SetActive(false);
					}

				};
			}
			else
			{
				flyTrails[0].SetActive(false);
			}
		}
	}
}
