/*
 * A bubble that pops when hit by particles or by a collider named RazorCollider, HairWaterCollider
 * or CleanserCollider. Its collider is switched off at once so it cannot be hit twice. It then
 * shrinks to zero over 0.2 s, raises OnCollision and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// P005的泡泡
/// </summary>
public class P005Bubble : MonoBehaviour
{
	public delegate void EventOnCollision ();
	// 清洗指数变化
	public EventOnCollision OnCollision;

	void OnParticleCollision (GameObject other)
	{
		this.GetComponent<Collider>().enabled = false;
		Tween t = transform.DOScale(Vector3.zero, 0.2f);
		t.OnComplete(delegate {
			if(OnCollision != null)
				OnCollision();
			Destroy(this.gameObject);
		});
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.collider.name == "RazorCollider" || collision.collider.name == "HairWaterCollider" || collision.collider.name == "CleanserCollider") {
			this.GetComponent<Collider>().enabled = false;
			Tween t = transform.DOScale(Vector3.zero, 0.2f);
			t.OnComplete(delegate {
				if(OnCollision != null)
					OnCollision();
				Destroy(this.gameObject);
			});
		}
	}
}
