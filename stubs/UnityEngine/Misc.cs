// Stand-in for the Unity engine (UnityEngine.ParticleSystem, AudioSource, AudioClip, NavMeshAgent): state only (nothing is emitted or heard); the agent walks straight to its destination.
using System;

namespace UnityEngine {

	// Playing from Play (or from becoming active, with playOnAwake) until Stop, deactivation, or, when not looping,
	// duration seconds.
	public class ParticleSystem : Component {
		public bool playOnAwake { get; set; } = true;
		public bool loop { get; set; } = true;
		public float duration { get; set; } = 5f;
		public Color startColor { get; set; } = Color.white;

		[NonSerialized] bool m_Playing, m_Paused;
		[NonSerialized] float m_Started, m_PausedAt;

		public bool isPlaying { get { return m_Playing && !m_Paused && (loop || Time.time - m_Started < duration); } }

		public void Play() { Play(true); }
		public void Play(bool withChildren) {
			foreach (ParticleSystem ps in Targets(withChildren)) {
				if (ps.m_Paused) { ps.m_Started += Time.time - ps.m_PausedAt; ps.m_Paused = false; }
				else if (!ps.isPlaying) { ps.m_Playing = true; ps.m_Started = Time.time; }
			}
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { foreach (ParticleSystem ps in Targets(withChildren)) ps.m_Playing = ps.m_Paused = false; }
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren) {
			foreach (ParticleSystem ps in Targets(withChildren))
				if (ps.isPlaying) { ps.m_Paused = true; ps.m_PausedAt = Time.time; }
		}

		ParticleSystem[] Targets(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }

		void OnEnable() { if (playOnAwake) Play(false); }
		void OnDisable() { m_Playing = m_Paused = false; }
	}

	// A clip is only a name and a length (1 s for a blank one).
	public class AudioClip : Object {
		internal AudioClip() { }
		public float length { get; set; } = 1f;
	}

	// isPlaying is true for the clip's length after Play (until Stop; always while looping), and while a
	// PlayOneShot clip lasts. Real time: timeScale does not slow it.
	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;

		[NonSerialized] bool m_Playing, m_Paused;
		[NonSerialized] float m_End, m_Left, m_OneShotEnd = float.NegativeInfinity;

		static float Now { get { return Time.realtimeSinceStartup; } }

		public bool isPlaying { get { return (m_Playing && (loop || Now < m_End)) || Now < m_OneShotEnd; } }

		public void Play() {
			if (clip == null) return;
			m_End = Now + (m_Paused ? m_Left : clip.length);
			m_Playing = true;
			m_Paused = false;
		}
		public void Stop() { m_Playing = m_Paused = false; m_OneShotEnd = float.NegativeInfinity; }
		public void Pause() {
			if (!m_Playing) return;
			m_Left = Math.Max(0f, m_End - Now);
			m_Playing = false;
			m_Paused = true;
		}
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			if (clip != null) m_OneShotEnd = Math.Max(m_OneShotEnd, Now + clip.length);
		}
	}

	// Walks in a straight line toward destination at speed (turning to face the way it walks) until it is within
	// stoppingDistance; no navigation mesh. Stop halts it; a new SetDestination sets it going again.
	public class NavMeshAgent : Behaviour {
		public float speed { get; set; } = 3.5f;
		public float stoppingDistance { get; set; }

		[NonSerialized] bool m_HasPath, m_Stopped;
		[NonSerialized] Vector3 m_Destination;

		public Vector3 destination { get { return m_Destination; } set { SetDestination(value); } }

		public bool SetDestination(Vector3 target) {
			m_Destination = target;
			m_HasPath = true;
			m_Stopped = false;
			return true;
		}
		public void Stop() { m_Stopped = true; }

		void Update() {
			if (!m_HasPath || m_Stopped) return;
			Vector3 to = m_Destination - transform.position;
			float dist = to.magnitude;
			if (dist <= stoppingDistance || dist < 1e-5f) return;
			Vector3 dir = to / dist;
			transform.position += dir * Math.Min(speed * Time.deltaTime, dist - stoppingDistance);
			Vector3 flat = new Vector3(dir.x, 0f, dir.z);
			if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
		}
	}
}
