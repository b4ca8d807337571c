/*
 * Fades a water drop's material in or out, raising OnWaterDropEvent when the fade ends; Hide then
 * destroys the drop.
 */
using UnityEngine;
using DG.Tweening;

public class P005WaterDrop : MonoBehaviour {
	public ED_Void OnWaterDropEvent;

	public void Show(float duration = 0) {
		gameObject.renderer.material.DOFade(1, duration).OnComplete(()=>{
			if(OnWaterDropEvent != null) {
				OnWaterDropEvent();
			}
		});
	}
	
	public void Hide(float duration = 0) {
		gameObject.renderer.material.DOFade(0 , duration).OnComplete(()=>{
			if(OnWaterDropEvent != null) {
				OnWaterDropEvent();
			}
			
			Destroy(gameObject);
		});
	}

	void OnCollisionEnter(Collision collision){
		// Only the collider goes off here; P005Scene's Update sees it disabled and starts the
		// drop's Hide.
		if (collision.collider.name == "HairDryCollider") {
			GetComponent<Collider>().enabled = false;
		}
	}
}
