/*
 * Moves this object around a circle of radius R in its parent's space to track a progress value,
 * and shows or fades a child particle effect while it moves. Angle 0 is the top of the circle,
 * with x taken from the sine and y from the cosine.
 */
using UnityEngine;

public class ThumbFollow : MonoBehaviour {
	public GameObject followParticle;
	ParticleControlFade fade;
	public float R=62.5f;
	public bool useParticle=true;
	
	void Start(){
		if(useParticle && followParticle)
		{
			// AddChild puts a copy of the prefab under this object, and the field then points at
			// that copy. The copy stays hidden until the first move.
			followParticle=NGUITools.AddChild(gameObject,followParticle);
			followParticle.particleSystem.gameObject.SetActive(false);
			
			fade=followParticle.GetComponent<ParticleControlFade>();
			if(fade!=null)
				fade.RecoveryRate();
		}
		
	}
	
	public void ChangeValue(){
		SetParticleState(true);
		// UIProgressBar.current is set only during a progress bar's callback, so this must be
		// called from one. Progress 0.25 gives 270 degrees and lands at (-R, 0), the left side, so
		// rising progress moves the point counter-clockwise from the top.
		float value = 360.0f - UIProgressBar.current.value * 360;	
		value = value * Mathf.Deg2Rad ;
		Vector3 pos = new Vector3();
		pos.x =  Mathf.Sin(value) * R;
		pos.y =  Mathf.Cos(value) * R;
		pos.z=transform.position.z;
		transform.position=transform.parent.TransformPoint(pos);
	}
	
	public void ChangeValueRadio(float destValue,bool invert){
		SetParticleState(true);
		
		float value = 360.0f - destValue * 360;	
		if(invert){
			// When inverted, 0.25 gives 90 degrees, which is (R, 0) on the right, so the point
			// runs clockwise.
			value=destValue*360;
		}
		
		transform.position=GetPos(value);
	}
	
	public void ResetPoition(){
		transform.position=GetPos();
	}
	
	public void SetParticleState(bool play){
		if(useParticle && followParticle){
			if(play){
				if(!followParticle.particleSystem.isPlaying){
					followParticle.particleSystem.gameObject.SetActive(true);
				
					if(fade!=null)
					fade.RecoveryRate();
				}
			}else{
				if(fade!=null){
					fade.FadeOut(()=>{
						gameObject.SetActive(false);
						followParticle.particleSystem.gameObject.SetActive(false);
					});
				}else{
					gameObject.SetActive(false);
					followParticle.particleSystem.gameObject.SetActive(false);
				}
			}
		}else{
			// Without a particle this hides the object whatever the value of play.
			gameObject.SetActive(false);
		}
		
	}
	
	private Vector3 GetPos(float value=0){
		 
		value = value * Mathf.Deg2Rad ;
		Vector3 pos = new Vector3();
		pos.x =  Mathf.Sin(value) * R;
		pos.y =  Mathf.Cos(value) * R;
		pos.z=transform.position. z;
		return transform.parent.TransformPoint(pos);
	}
}
