/*
 * Wraps the role's Animator and builds mesh colliders for named body parts by baking their skinned
 * meshes. Start switches off every child collider and adds the state-machine component. Every
 * collider built here is given the same bakeMesh instance, and each bake overwrites that mesh's
 * contents.
 */
using UnityEngine;
using DG.Tweening;

public class P005Role : MonoBehaviour
{
	protected bool mIsMoved;
	protected float mRoleAngle;
	protected float mOrginAngle;
	protected Animator mAnimator;

	protected StateMachineBehaviour4DotX mAnimatorStateMachine;

	protected Mesh bakeMesh = new Mesh ();// var for mesh bake; each character

	void Start()
	{
		Collider[] allCollider = this.gameObject.GetComponentsInChildren<Collider>();
		for (int i = 0; i < allCollider.Length; i++) {
			allCollider[i].enabled = false;
		}

		mAnimator = this.gameObject.GetComponent<Animator>();
		mAnimatorStateMachine = this.gameObject.AddComponent<StateMachineBehaviour4DotX>();
	}

	public void SetAnimatorByParam(string name, bool value)
	{
		mAnimator.SetBool(name, value);
	}

	public void SetAnimatorByParam(string name, float value)
	{
		mAnimator.SetFloat(name, value);
	}

	/// <summary>
	/// 重置角度
	/// </summary>
	public void ResetLookAt()
	{
		// Kills any running rotation on the transform first, so the 0.6 s turn back to mOrginAngle
		// around Y does not fight an earlier tween.
		mRoleAngle = mOrginAngle;
		DOTween.Kill(transform,false);
		transform.DOLocalRotateQuaternion(Quaternion.Euler(new Vector3(0, mRoleAngle, 0)), 0.6f);
	}

	/// <summary>
	/// 打开某个部位的碰撞器
	/// </summary>
	public void EnablePartCollider(string partName)
	{
		SkinnedMeshRenderer skinnedMesh = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, partName).GetComponentInChildren<SkinnedMeshRenderer>();
		skinnedMesh.BakeMesh(bakeMesh);
		// The child's name, partName plus "_Collider", is the name RemovePartCollider later
		// searches for. Its 1.2 scale on x and z widens the collider around the part.
		GameObject go = new GameObject(partName + "_Collider");
		go.transform.parent = skinnedMesh.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = new Vector3(1.2f,1f,1.2f);
		MeshCollider collider = go.AddComponent<MeshCollider>();
		collider.sharedMesh = bakeMesh;
	}
		
	/// <summary>
	/// 移除碰撞器
	/// </summary>
	/// <param name="partName">Part name.</param>
	public void RemovePartCollider(string partName)
	{
		GameObject go = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, partName + "_Collider");
		Destroy(go);
	}

	/// <summary>
	/// 更新某个部位的碰撞器
	/// </summary>
	/// <param name="partName">Part name.</param>
	public void UpdatePartColliderMesh(string partName)
	{
		SkinnedMeshRenderer skinnedMesh = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, partName).GetComponentInChildren<SkinnedMeshRenderer>();
		skinnedMesh.BakeMesh(bakeMesh);
		// Uses the first MeshCollider under the part's renderer, so EnablePartCollider must have
		// run for that part first.
		MeshCollider collider = skinnedMesh.transform.GetComponentInChildren<MeshCollider>();
		collider.sharedMesh = bakeMesh;
		collider.enabled = true;
	}

	/// <summary>
	/// 刷新Mesh碰撞器对象
	/// </summary>
	/// <param name="name">Name.</param>
	public void RefreshMeshCollider(string name)
	{
		// Unlike EnablePartCollider, this puts the collider on the named object itself and adds
		// one only if it is missing. The object must also carry the SkinnedMeshRenderer.
		GameObject go = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, name);

		MeshCollider collider = go.GetComponent<MeshCollider>();
		if(collider == null)
		{
			collider = go.AddComponent<MeshCollider>();
		}

		SkinnedMeshRenderer skinnedMesh = go.GetComponent<SkinnedMeshRenderer>();
		skinnedMesh.BakeMesh(bakeMesh);

		collider.sharedMesh = bakeMesh;
		collider.enabled = true;

	}
		
	/// <summary>
	/// 改变皮肤
	/// </summary>
	/// <param name="index">Index.</param>
	public void ChangeSkin(int index)
	{
		// The index is appended after a literal 0: index 2 loads prince_01_d_02 and saves Skin_M02
		// under role key 1002.
		Material mat = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "prince").renderer.materials[0];
		mat.mainTexture = Resources.Load<Texture>("Entities/Character/Texture/prince_01_d_0" + index);
		Singleton<GameProgressData>.Instance.SetDress("1002",PrinceRole.E_DressUpType.Skin_M.ToString(), "Skin_M0" + index);
	}
}
