using UnityEngine;
using DG.Tweening;

public class FlyHeart : MonoBehaviour
{
	private HeartProgressBar mHeartProgressBar;
	private GameObject mHeart;		// 爱心
	private GameObject mTrail;		// 尾巴
	private Vector3 mDestPos = Vector3.zero;	// 爱心最终位置
	public  ED_Void_F mOnHide;		// 爱心飞行结束回调
	public 	float mValue;			// 爱心价值

	void Awake () {
		this.mHeartProgressBar = GameObject.Find("HeartProgressBar").GetComponent<HeartProgressBar>();
		// Each heart subscribes to the shared bar, and reports the bar's value whenever the bar
		// finishes a change, up to the first one that finishes after the heart is destroyed.
		this.mHeartProgressBar.changeFinish += this.ChangeFinish;
		this.mDestPos					= this.mHeartProgressBar.transform.position;
		this.mHeart						= WJUtils.FindGameObjectByName(gameObject, "Heart");
		UISprite heartSprite			= this.mHeart.GetComponent<UISprite>();
		heartSprite.color				= new Color(1, 1, 1, 0);
		this.mTrail						= WJUtils.FindGameObjectByName(this.mHeart, "Trail");
		this.mTrail.SetActive(false);
	}
	
	void Start () {
		
	}

	/// <summary>
	/// 飞往目的地
	/// </summary>
	protected void FlyToTarget() {
		this.mHeart.transform.DOMove(this.mDestPos, 0.8f).SetEase(Ease.InOutSine).OnComplete(() => {
			Common.PlaySoundEffect("Particles:getheart");
			
			this.mTrail.SetActive(false);
			this.Hide();
		});
	}
	
	protected void ChangeFinish() {
		if(this.mOnHide != null) {
			this.mOnHide(this.mHeartProgressBar.GetCurProgressBarValue());
		}
		// A heart already destroyed has had the report for its own increase, so it leaves the bar.
		if(!this) {
			this.mHeartProgressBar.changeFinish -= this.ChangeFinish;
		}
	}
	
	// ----- 静态方法 -----
	public static void CreateHeart(float value, ED_Void_F callback) {
		FlyHeart flyHeart = WJUtils.InstantiatePrefab("UI/Prefabs/FlyHeart", GameObject.Find("UI Root"), true).AddComponent<FlyHeart>();
		flyHeart.mOnHide += callback;
		flyHeart.mValue = value;
		
		flyHeart.Show();
	}
	
	public void Show() {
		UISprite heartSprite = this.mHeart.GetComponent<UISprite>();
		DOTween.To(()=> heartSprite.color, x=> heartSprite.color = x, Color.white, 0.3f).SetEase(Ease.InOutSine).OnComplete(()=> {
			this.mTrail.SetActive(true);
			this.FlyToTarget();
		});
	}
	
	public void Hide() {
		UISprite heartSprite = this.mHeart.GetComponent<UISprite>();
		DOTween.To(()=> heartSprite.color, x=> heartSprite.color = x, Color.clear, 0.3f).SetEase(Ease.OutSine).OnComplete(()=> {
			// Destroy takes effect at the end of the frame, so the value increase below still
			// runs.
			Destroy(gameObject);
			this.mHeartProgressBar.IncreaseValue(this.mValue);
		});
	}
}
