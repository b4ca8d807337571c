/*
 * A receiver for Animation events whose public AER_ methods each take at most one string or float
 * argument, the shapes Unity animation events can call. They act on BehaviourTarget, which Awake
 * sets to this GameObject when it is left empty: they play or stop its clips, spawn particle
 * prefabs under it and fade them out, and play sounds. They also move FollowTarget under a named
 * child and later put it back at a given clip time, so AER_ChangeFollowTargetParent must run
 * before AER_RestoreFollowTargetParent. Static events pass finish, action and effect-stop notices
 * to listeners, and the static helpers search a named root.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
[ExecuteInEditMode]
public class AniEventReceiver : MonoBehaviour {
	public GameObject BehaviourTarget;
	public GameObject FollowTarget;
	
	/// <summary>
	/// Set by AER_ChangeFollowTargetParent and cleared by AER_RestoreFollowTargetParent; while it
	/// is non-null, FollowTarget sits under the new parent.
	/// </summary>
	protected Transform FollowTargetOriginParent;
	
	public static AniEventReceiver[] Query(string rootName) {
		return GameObject.Find(rootName).GetComponentsInChildren<AniEventReceiver> ();
	}
	
	public static void Replay(string rootName) {
		Animation[] animations = GameObject.Find (rootName).GetComponentsInChildren<Animation> ();
		for(int i = 0; i < animations.Length; ++i) {
			// Stop followed by Play restarts each Animation's default clip from its start.
			animations[i].Stop();
			animations[i].Play();
		}
	}
	
	public static event ED_Void OnFinish;
	public static event ED_Void_S OnAction;
	public static event ED_Void_Go OnEffectStop;
	
	void Awake() {
		if(BehaviourTarget == null) {
			BehaviourTarget = gameObject;
		}
	}
	
	public void AER_PlayAnimation(string animationName) {
		if(BehaviourTarget != null && BehaviourTarget.animation != null) {
			BehaviourTarget.animation.CrossFade(animationName, 0.1f);
			
			BehaviourTarget.animation.wrapMode = WrapMode.Loop;
		}
	}
	
	public void AER_StopAnimation() {
		if(BehaviourTarget != null && BehaviourTarget.animation != null) {
			BehaviourTarget.animation.Stop();
		}
	}
	
	public void AER_PlayEffect(string name) {
		if(BehaviourTarget != null) {
			GameObject go = WJUtils.InstantiatePrefab("Particles/AnimationEffects/" + name, BehaviourTarget, true);
			if(go == null) {
				Debug.LogError("AnimationEffects目录里面没[" + name + "]粒子效果，请找阿明!");
			} else {
				// Play(true) also starts child systems; the white start colour undoes the
				// transparent one that AER_StopEffect sets.
				ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>();
				for(int i = 0; i < pss.Length; ++i) {
					pss[i].startColor = Color.white;
					pss[i].Play(true);
				}
				
				if(pss == null) {
					Debug.LogError("粒子效果必须是一个ParticlesSystem，请找阿明!");
				}
			}
		}
	}
	
	public void AER_ChangeFollowTargetParent(string parentName) {
		GameObject parent = WJUtils.FindGameObjectByNameInAllChildren(BehaviourTarget, parentName);
		if(parent != null && FollowTarget != null) {
			Animation ani = FollowTarget.animation;
			// The follower's own clip is disabled while it rides the new parent and is enabled
			// again at the restored time.
			ani[ani.clip.name].enabled = false;
			FollowTargetOriginParent = FollowTarget.transform.parent;
			FollowTarget.transform.parent = parent.transform;
		} else {
			if(parent == null) {
				Debug.LogError("BehaviourTarget 下没有找到 " + parentName + "结点");
			}
			if(FollowTarget == null) {
				Debug.LogError("FollowTarget 为空");
			}
		}
	}
	
	public void AER_RestoreFollowTargetParent(float timeInfo) {
		if(FollowTarget != null && FollowTargetOriginParent != null) {
			FollowTarget.transform.parent = FollowTargetOriginParent;
			FollowTargetOriginParent = null;
			
			Animation ani = FollowTarget.animation;
			// timeInfo = 11.28，整数 11 是秒，小数 0.28 是帧数（按 60 帧/秒）
			float iTime = Mathf.FloorToInt (timeInfo);
			float fTime = timeInfo - iTime;
			// The fraction is read as hundredths counting frames: for 11.28, the 0.28 becomes 28
			// frames, and 28/60 ≈ 0.467 s, so the clip time becomes about 11.467 s.
			fTime *= 100f / 60f;
			ani[ani.clip.name].time = iTime + fTime;
			ani[ani.clip.name].enabled = true;
		} else {
			Debug.LogError("FollowTarget 或者 FollowTargetOriginParent 为空");
		}
	}
	
	public void AER_StopEffect() {
		ParticleSystem[] pss = BehaviourTarget.GetComponentsInChildren<ParticleSystem>();
		for(int i = 0; i < pss.Length; ++i) {
			// This acts on every particle system under BehaviourTarget, not only the ones
			// AER_PlayEffect made; new particles start transparent, and each system gets a
			// WJAutoDestroy with a Delay of 5.
			pss[i].startColor = new Color(1, 1, 1, 0);
			pss[i].gameObject.AddComponent<WJAutoDestroy>().Delay = 5.0f;
		}
		
		if(OnEffectStop != null) {
			OnEffectStop(BehaviourTarget);
		}
	}
	
	public void AER_PlaySound(string soundKey) {
		Common.PlaySoundEffect(soundKey);
	}
	
	public void AER_StopSound(string soundKey) {
		Common.StopSoundEffect(soundKey);
	}
	
	public void AER_Finish() {
		if(OnFinish != null) {
			// The events are static and shared by every receiver, so OnFinish and OnAction
			// listeners cannot tell which receiver raised them.
			OnFinish();
		}
	}
	
	public void AER_Action(string param) {
		if(OnAction != null) {
			OnAction(param);
		}
	}
}
