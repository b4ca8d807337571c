/*
 * A makeup mini-game scene that ties a scroll container of cosmetic items, a princess role, the
 * scene camera and a background touch area together. SuperAwake runs Initialize, which finds scene
 * objects by name, subscribes to the container and background events, and parks the container off
 * to the right; OnLoaded then slides it back into view. Items picked or dragged from the container
 * either dress the role directly or, for brush items, paint wherever they touch the role, while a
 * blinking tip material marks the target area and the camera zooms to the eyes or mouth. Each
 * newly used item key feeds a heart bar that reveals the next button when full. Random idle clips
 * run only while the current type is not one of the five face cosmetics.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;
using Scrolls;
using BubbleSpace;
public class P001Scene : PMiniGame
{
    /// <summary>
    /// Camera framings: Origion is the default, and EyesPos and MouthPos are reached by playing
    /// aniEyesPos or aniMouthPos forward on the scene camera and left by playing the same clip in
    /// reverse.
    /// </summary>
    public enum E_CameraAniType {
        Origion,
        EyesPos,
        MouthPos,
    }

    //***MakeUp界面舞台相关

    //ScrollContainer
    protected ScrollContainer m_scrollContainer;
    /// <summary>
    /// Set once the heart bar has filled and the next button is shown; after that CheckGameFinish
    /// still records item keys but creates no more hearts.
    /// </summary>
    protected bool mIsOkBtnShowd;

    //节目人物
    protected P001Role mRole;

    //光标交互检测
    protected bool mIsCollide;

    //背景特效
    protected ParticleSystem bgParticle;
    //摄像机
    protected E_CameraAniType mCurCameraAniType;
    protected GameObject mSceneCamera;

    //光标提示
    protected Dictionary<string,Material> mTipMaterials;
    /// <summary>
    /// Tip material for the current face cosmetic type, chosen in OnTypeChange from mTipMaterials;
    /// TipAnimation always tweens whatever this holds.
    /// </summary>
    protected Material mCurMaterial;
    /// <summary>
    /// Looping blink sequence built by TipAnimation; OnTypeChange kills it before switching
    /// materials.
    /// </summary>
    protected Sequence mTipTweenSequence;

    //是否可以进一步化妆
    protected bool mCanMakeUp = true;

    //手指
    protected FingerTip mFingerTip;
    //当前类型
    protected string mCurType = "Brow";

    //随机动画
    protected RandomIdleController randomIdleController;
    /// <summary>
    /// Clips RandomAnimation picks from when the idle controller fires.
    /// </summary>
    private string[] idleAnimationArr = new string[]{"aniLook","aniNod","aniThinking","aniHappy","aniKiss"};

    //重置的位置点
    protected Vector3 mScrollLayerPos = Vector3.zero;
    /// <summary>
    /// Resting local position of the container, captured before Initialize offsets it;
    /// ScrollContainerMoveIn tweens back to this point.
    /// </summary>
    protected Vector3 mScrollContainerPos = Vector3.zero;

    //已经使用过的化妆品名额列表
    protected List<string> mUsedScrollItemNameList;
    
    protected override void SuperAwake()
    {
        base.SuperAwake();
        // Initialize runs at Awake so every event handler is subscribed before Start and OnLoaded
        // use the container.
        Initialize();
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        AutoInitRightTopButton();
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();
        //滚动容器动画
        ScrollContainerMoveIn();
    }

    protected override void OnExit()
    {
        base.OnExit();
        // Stores the role's current makeup before the scene is left.
        mRole.SaveMakeUp();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected override PageNumber GetPageNum()
    {
        return PageNumber.P001;
    }

    //初始化
    protected void Initialize()
    {
        // Objects are located by fixed names ("princess", "UI Root", "Art" and the children
        // below), so renaming any of them in the scene breaks initialization with a null
        // reference.
        mRole = GameObject.Find("princess").AddComponent<P001Role>();
        mRole.OldAnimatorEntity.PlayAnimation("makeupIdle",0.1f,1,1,true);
        GameObject rootObject = GameObject.Find("UI Root");
        GameObject sceneObject = GameObject.Find("Art");

        //容器与项目
        m_scrollContainer = WJUtils.FindGameObjectByNameInAllChildren(rootObject,"MakeUpScrollContainer").GetComponent<ScrollContainer>();
        m_scrollContainer.OnItemTouchBegin += OnTouchBeginItem;
        m_scrollContainer.OnItemTouchEnd += OnTouchEndItem;
        m_scrollContainer.OnItemClick += OnSelectedItem;
        m_scrollContainer.OnItemDragOut += OnDragOutItem;
        m_scrollContainer.OnItemDraMove += OnMovingItem;
        m_scrollContainer.OnItemMoveEnd += OnMovingEnd;
        m_scrollContainer.OnItemBack += OnReturnBackItem;
        m_scrollContainer.OnTypeChange += OnTypeChange;
        m_scrollContainer.OnQueryItem += QueryScrollItemKeyByType;
        mScrollContainerPos = m_scrollContainer.transform.localPosition;
        // Shifted 500 units to the right so ScrollContainerMoveIn can slide it back to
        // mScrollContainerPos.
        m_scrollContainer.transform.localPosition = mScrollContainerPos + new Vector3(500,0,0);

        //背景粒子
        bgParticle = Common.ShowParticles("Particles/home/click",rootObject,-1f);
        // Created once and kept stopped; the background touch handlers start it, move it with the
        // finger and stop it again.
        bgParticle.Stop();

        //场景摄像机
        mSceneCamera = WJUtils.FindGameObjectByNameInAllChildren(sceneObject,"Camera");
        NGUIEventDelegate bgTouchEvent = WJUtils.FindGameObjectByName(sceneObject,"BackGround").GetComponent<NGUIEventDelegate>();
        bgTouchEvent.OnTouchBegin += OnTouchBgBegin;
        bgTouchEvent.OnMoving += OnTouchBgMoving;
        bgTouchEvent.OnTouchEnd += OnTouchBgEnd;

        //提示
        GameObject pointer = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject,"location");
        GameObject tip = WJUtils.InstantiatePrefab("Entities/Character/Prefab/Tips",pointer);
        Renderer render = tip.renderer;
        mTipMaterials = new Dictionary<string, Material>();
        // Tip materials are keyed by cosmetic type name; Lipstick and Lipgloss both map to
        // material index 2, so the two types blink the same region.
        mTipMaterials.Add("Eyeline",render.materials[1]);
        mTipMaterials.Add("Eyeshadow",render.materials[3]);
        mTipMaterials.Add("Blusher",render.materials[0]);
        mTipMaterials.Add("Lipstick",render.materials[2]);
        mTipMaterials.Add("Lipgloss",render.materials[2]);
        // Every tip starts fully transparent, so nothing shows until TipAnimation fades one in.
        foreach (var item in mTipMaterials) {
            item.Value.color = new Color(1,1,1,0);
        }

        //手指
        mFingerTip = WJUtils.FindGameObjectByNameInAllChildren(m_scrollContainer.gameObject,"finger").GetComponent<FingerTip>();

        //随机动画控制器
        randomIdleController = gameObject.GetComponent<RandomIdleController>();
        randomIdleController.OnTrigger += RandomAnimation;
        randomIdleController.isEnable = true;

        //初始化列表
        mUsedScrollItemNameList = new List<string>();
    }

    //滚动容器移动入场
    protected void ScrollContainerMoveIn()
    {
        Common.PlaySoundEffect("Common:001");
        // After a 0.6 s delay the container moves over 0.3 s with OutSine easing from its +500
        // offset back to the stored position.
        Tween tween = DOTween.To(()=>m_scrollContainer.gameObject.transform.localPosition,pos=>m_scrollContainer.gameObject.transform.localPosition = pos,mScrollContainerPos,0.3f).SetEase(Ease.OutSine).SetDelay(0.6f);
        tween.OnComplete(delegate() {
            m_scrollContainer.MoveComplete();
            mFingerTip.EnableTip = true;
            // Running OnTypeChange with the container's current type sets the camera, eye pose and
            // tip to match the first tab shown.
            OnTypeChange(m_scrollContainer.CurItemType);
            m_scrollContainer.enabled = false;
        });
    }

    //开始点击滚动容器中的项目
    protected void OnTouchBeginItem(ScrollItem sender)
    {
        mFingerTip.EnableTip = false;
        m_scrollContainer.enabled = false;
    }

    //结束点击滚动容器中的项目
    protected void OnTouchEndItem(ScrollItem sender)
    {
        // Releasing a brush fades its tip out, and the click sound plays only for a tap without
        // movement, so a finished drag stays silent here.
        if (sender.Template.IsPaintbrush) {
            TipAnimation(false);

            //点击化妆刷时
            if (!sender.mIsMoved) Common.PlaySoundEffect("Common:007");
        }

        mFingerTip.EnableTip = true;
    }

    //滚动容器中的项目被点击选择
    protected void OnSelectedItem(ScrollItem sender)
    {
        string currentScrollType = sender.Template.Type;
        // Selections are dropped while mCanMakeUp is false; after any state is handled the flag is
        // cleared and restored 0.3 s later, so several clicks within that window count once.
        if (mCanMakeUp) {
            switch (sender.CurState) {
                // Normal and New items are applied. Non-brush items play the role's "ani"+type
                // reaction and count toward the heart bar at once. Brush items only arm the
                // blinking tip, because painting happens in OnMovingItem.
                case ScrollItem.State.Normal:
                case ScrollItem.State.New:
                    m_scrollContainer.RefreshCurScrollList();
                    mRole.PutonDress(currentScrollType,sender.Template.key);

                    if (!sender.Template.IsPaintbrush) {
                        // The voice line plays only when RandomInt(5) returns 0 and the scene's
                        // entry voice is not already playing.
                        if (WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P001")) Common.PlaySoundEffect("P001:001");
                        if (mRole.OldAnimatorEntity.PlayAnimation("ani" + currentScrollType,0.1f,1,1,false)) {
                            // Removing before adding keeps GoBackNormalIdle registered once,
                            // however often items are selected.
                            mRole.OldAnimatorEntity.OnAnimationCompleted -= GoBackNormalIdle;
                            mRole.OldAnimatorEntity.OnAnimationCompleted += GoBackNormalIdle;
                        }
                        randomIdleController.isEnable = false;
                        CheckGameFinish(sender.Template.key);
                    } else {
                        mIsCollide = false;
                        TipAnimation(true);
                    }
                    break;
                // Tapping a selected non-brush item takes it off. A selected brush re-arms its
                // tip, and lip types are reapplied with PutonDress.
                case ScrollItem.State.Selected:
                    m_scrollContainer.RefreshCurScrollList();
                    if (!sender.Template.IsPaintbrush) {
                        mRole.TakeoffDress(currentScrollType);
                    } else {
                        TipAnimation(true);
                        if (currentScrollType == "Lipstick" || currentScrollType == "Lipgloss") {
                            mRole.PutonDress(currentScrollType,sender.Template.key);
                            mIsCollide = false;
                        }
                    }
                    break;
                case ScrollItem.State.GetFree:
                    // The item is locked and a reward video is started for its GetFreeKey.
                    sender.isLockState = true;
                    WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey);
                    break;
                case ScrollItem.State.Locked:
                    Store.ShowMiniStore(Store.StoreType.W_MakeUp);
                    break;
                // LevelLimit and Costed items do nothing, yet still start the 0.3 s cooldown
                // below.
                case ScrollItem.State.LevelLimit:
                    break;
                case ScrollItem.State.Costed:
                    break;
            }
            mCanMakeUp = false;
            // Cancelling first restarts the 0.3 s window from the latest selection, not the
            // earliest.
            CancelInvoke("OnChangeToCanDressup");
            Invoke("OnChangeToCanDressup",0.3f);
        }
    }

    //更改为可以穿衣服状态
    protected void OnChangeToCanDressup()
    {
        mCanMakeUp = true;
    }

    //拖拽出滚动容器中的项目
    protected void OnDragOutItem(ScrollItem sender)
    {
        // Dragging an item out runs the same selection path (and its cooldown); brushes then also
        // play the sound and zoom the camera.
        OnSelectedItem(sender);
        if (sender.Template.IsPaintbrush) {
            Common.PlaySoundEffect("Common:007");
            string currentScrollType = sender.Template.Type;
            PrincessRole.E_DressUpType dressupType = PrincessRole.ConversionDressUpToEnum(currentScrollType);
            if (dressupType == PrincessRole.E_DressUpType.Eyeline || dressupType == PrincessRole.E_DressUpType.Eyeshadow) {
                // The camera zooms only from Origion, so moving from an eye brush to a lip brush
                // within one type keeps the first zoom until OnTypeChange reverses it.
                if (mCurCameraAniType == E_CameraAniType.Origion) {
                    mCurCameraAniType = E_CameraAniType.EyesPos;
                    PlayLegacyAnimation(mSceneCamera,"aniEyesPos",false);
                }
            } else if (dressupType == PrincessRole.E_DressUpType.Lipgloss || dressupType == PrincessRole.E_DressUpType.Lipstick) {
                if (mCurCameraAniType == E_CameraAniType.Origion) {
                    mCurCameraAniType = E_CameraAniType.MouthPos;
                    PlayLegacyAnimation(mSceneCamera,"aniMouthPos",false);
                }
            }
        }
    }

    //移动滚动容器中的项目
    protected void OnMovingItem(ScrollItem sender,Vector3 collisionPos)
    {
        string currentScrollType = sender.Template.Type;

        if (sender.Template.IsPaintbrush) {
            // Each move hit-tests and paints through the role. A hit fades the tip and records the
            // key; CheckGameFinish ignores keys it has seen, so only the first hit of an item
            // counts.
            mIsCollide = mRole.PaintBrush(collisionPos,currentScrollType,sender.Template.key);
            if (mIsCollide) {
                TipAnimation(false);
                CheckGameFinish(sender.Template.key);
            }
        }
    }

    //移动滚动容器中的项目结束
    protected bool OnMovingEnd(ScrollItem sender,Vector3 collisionPos)
    {
        if (sender.Template.IsPaintbrush) {
            if (mIsCollide && WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P001")) Common.PlaySoundEffect("P001:001");
            string currentScrollType = sender.Template.Type;
            // The painted result is stored once the drag ends, whether or not anything was hit.
            mRole.SavePaint(currentScrollType);

            // Eyeline and Eyeshadow skip the reaction clip and leave the random idle state
            // untouched; other brush types react as a dressed item does.
            if (currentScrollType != "Eyeline" && currentScrollType != "Eyeshadow") {
                if (mRole.OldAnimatorEntity.PlayAnimation("ani" + currentScrollType,0.1f,1,1,false)) {
                    mRole.OldAnimatorEntity.OnAnimationCompleted -= GoBackNormalIdle;
                    mRole.OldAnimatorEntity.OnAnimationCompleted += GoBackNormalIdle;
                }
                randomIdleController.isEnable = false;
            }
        }
        return false;
    }

    //滚动容器中的项目返回
    protected void OnReturnBackItem(ScrollItem sender)
    {

    }

    //滚动容器类型改变
    protected void OnTypeChange(string typeString)
    {
        // Stored so GoBackNormalIdle knows whether random idles may resume.
        mCurType = typeString;
        mFingerTip.EnableTip = false;
        mFingerTip.EnableTip = true;
        mRole.ResetLookAt();

        //场景摄像机
        if (mCurCameraAniType != E_CameraAniType.Origion) {
            if (mCurCameraAniType == E_CameraAniType.EyesPos) {
                PlayLegacyAnimation(mSceneCamera,"aniEyesPos",true);
            } else if (mCurCameraAniType == E_CameraAniType.MouthPos) {
                PlayLegacyAnimation(mSceneCamera,"aniMouthPos",true);
            }
            mCurCameraAniType = E_CameraAniType.Origion;
        }

        //眼部动作
        bool isBlink = mRole.OldAnimatorEntity.IsPlaying("aniClose") || mRole.OldAnimatorEntity.IsPlaying("aniClose_A");
        if (typeString == "Eyeshadow") {
            if (!isBlink) {
                mRole.OldAnimatorEntity.PlayAnimation("aniClose_A",0.1f,1,1,true);
                mRole.OldAnimatorEntity.OnAnimationCompleted -= GoBackNormalIdle;
                mRole.OldAnimatorEntity.OnAnimationCompleted += RefreshRoleMeshCollider;

                Material eyelineMat_R = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject,"eyeline_R").renderer.material;
                Material eyelineMat_L = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject,"eyeline_L").renderer.material;
                eyelineMat_R.DOColor(new Color(1,1,1,0.2f),0.2f);
                eyelineMat_L.DOColor(new Color(1,1,1,0.2f),0.2f);
            }
        } else {
            // Leaving Eyeshadow while the eyes are closed plays aniClose_B, restores the idle
            // handler and brings the eyeline back to full opacity.
            if (isBlink) {
                mRole.OldAnimatorEntity.PlayAnimation("aniClose_B",0.1f,1,1,true);
                mRole.OldAnimatorEntity.OnAnimationCompleted -= RefreshRoleMeshCollider;
                mRole.OldAnimatorEntity.OnAnimationCompleted += GoBackNormalIdle;

                Material eyelineMat_R = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject,"eyeline_R").renderer.material;
                Material eyelineMat_L = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject,"eyeline_L").renderer.material;
                eyelineMat_R.DOColor(new Color(1,1,1,1),0.2f);
                eyelineMat_L.DOColor(new Color(1,1,1,1),0.2f);
            }
        }

        //睫毛材质
        Material eyelashMat = mRole.GetEyelashMaterial();
        // Eyelashes fade to 0.3 alpha for Eyeline, so the brush area beneath them is visible, and
        // back to 1 for any other type.
        if (typeString == "Eyeline") {
            eyelashMat.DOFade(0.3f,0.2f);
        } else {
            eyelashMat.DOFade(1,0.2f);
        }

        //提示动画
        if (mTipTweenSequence != null) {mTipTweenSequence.Kill();}
        mCurMaterial.DOKill();
        // For the five face types the previous tip is reset to transparent, the matching tip
        // becomes current and random idles stop. The role returns to makeupIdle unless a closing
        // clip is running, so the closed-eye pose is not interrupted.
        if (typeString == "Eyeline" || typeString == "Eyeshadow" || typeString == "Blusher" || typeString == "Lipstick" || typeString == "Lipgloss") {
            if (mCurMaterial != null) {mCurMaterial.color = new Color(1,1,1,0);}
            mCurMaterial = mTipMaterials[typeString];
            randomIdleController.isEnable = false;
            if (typeString != "Eyeshadow") {
                if (!mRole.OldAnimatorEntity.IsPlaying("aniClose") && !mRole.OldAnimatorEntity.IsPlaying("aniClose_A") && !mRole.OldAnimatorEntity.IsPlaying("aniClose_B")) {mRole.OldAnimatorEntity.PlayAnimation("makeupIdle",0.1f,1,1,true);}
            }
        } else {
            // Any other type re-enables random idles and fades the current tip out.
            randomIdleController.isEnable = true;
            TipAnimation(false);
        }
    }

    //滚动容器根据类型查询已经穿上的服装
    protected string QueryScrollItemKeyByType(string itemTypeStr)
    {
        // The container asks which item of a type the role is wearing; the answer comes from saved
        // progress for this role's key.
        return Singleton<GameProgressData>.Instance.QueryDress(mRole.RoleKey,itemTypeStr);
    }



    //提示动画
    protected void TipAnimation(bool isEnable)
    {
        // One loop is three fade-in/fade-out pairs: 6 tweens × 0.3 s plus 5 gaps × 0.3 s gives 3.3
        // s, repeated endlessly. The shared id "TipAnimation" lets either branch kill whatever tip
        // tween is running before starting its own.
        if (isEnable) {
            DOTween.Kill("TipAnimation");
            mTipTweenSequence = DOTween.Sequence();
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,1),0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,0),0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,1),0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,0),0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,1),0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1,1,1,0),0.3f));
            mTipTweenSequence.SetLoops(-1);
            mTipTweenSequence.SetId("TipAnimation");
        } else {
            DOTween.Kill("TipAnimation");
            // The fade-out is tagged with the same id, so a later enable can cut it short.
            mCurMaterial.DOColor(new Color(1,1,1,0),0.3f).SetId("TipAnimation");
        }
    }

    //刷新Role的MeshCollider
    protected void RefreshRoleMeshCollider()
    {
        // The handler removes itself, so it bakes once for each aniClose_A completion.
        mRole.OldAnimatorEntity.OnAnimationCompleted -= RefreshRoleMeshCollider;
        // The four eye parts that brushes hit-test against.
        string[] objCollider = new string[]{"eyeshadow_R","eyeshadow_L","eyeline_R","eyeline_L"};
        GameObject role = mRole.gameObject;
        for (int i = 0;i < objCollider.Length;i++) {
            GameObject objItem = WJUtils.FindGameObjectByNameInAllChildren(role,objCollider[i]);
            MeshCollider collider = objItem.GetComponent<MeshCollider>();
            SkinnedMeshRenderer render = objItem.GetComponent<SkinnedMeshRenderer>();
            // A MeshCollider doesn't follow a skinned mesh's deformation, so the current pose is
            // baked into a new mesh and assigned to the collider. The mesh baked by the last
            // refresh is released; the model's own mesh is not.
            if (collider.sharedMesh != render.sharedMesh) Destroy(collider.sharedMesh);
            Mesh mesh = new Mesh();
            render.BakeMesh(mesh);
            collider.sharedMesh = mesh;
        }
    }

    //判断游戏是否结束
    protected void CheckGameFinish(string scrollItemKey)
    {
        // Each item key counts toward the heart bar only once; repeats return at once.
        if (mUsedScrollItemNameList.Contains(scrollItemKey)) {
            return;
        } else {
            mUsedScrollItemNameList.Add(scrollItemKey);
        }

        if (!mIsOkBtnShowd) {
            FlyHeart.CreateHeart(0.1f,delegate(float barValue) {
                // The callback receives the bar value; when it reaches 1 and the next button is
                // still hidden, the button is shown with a particle effect, one reward heart is
                // added and the heart dialog opens.
                if (barValue >= 1 && !nextButton.activeSelf) {
                    mIsOkBtnShowd = true;
                    nextButton.SetActive(true);
                    ParticleSystem particle = Common.ShowParticles("Particles/home/fangshe",nextButton);
                    // Puts the particle 60 units along z in front of the button.
                    particle.transform.localPosition = new Vector3(0,0,60);

                    // 添加一红心
                    Singleton<GameProgressData>.Instance.ChangeRewardHeart(1);
                    HeartTipDialog.ShowDialog(this);
                }
            });
        }
    }

    //鼠标点击背景时
    protected void OnTouchBgBegin(NGUIEventDelegate eventDelegate)
    {
        bgParticle.Play();
        // The touch's screen position is converted through the UI camera, so the particle follows
        // the finger.
        bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
    }

    //鼠标拖拽背景时
    protected void OnTouchBgMoving(NGUIEventDelegate eventDelegate)
    {
        bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
    }

    //鼠标在背景上释放时
    protected void OnTouchBgEnd(NGUIEventDelegate eventDelegate)
    {
        bgParticle.Stop();
    }

    //随机动画
    protected void RandomAnimation()
    {
        // Random clips start only from makeupIdle, so a reaction or eye clip is never cut off. The
        // index comes from RandomInt over the array length.
        if (mRole.OldAnimatorEntity.IsPlaying("makeupIdle")) {
            string animationName = idleAnimationArr[WJUtils.RandomInt(idleAnimationArr.Length)];
            mRole.OldAnimatorEntity.PlayAnimation(animationName,0.1f,1,1,true);
            // GoBackNormalIdle removes itself when it runs, bringing the role back to makeupIdle
            // after the random clip.
            mRole.OldAnimatorEntity.OnAnimationCompleted += GoBackNormalIdle;
        }
    }

    protected void GoBackNormalIdle()
    {
        // Unsubscribing first makes the handler run once for each registration.
        mRole.OldAnimatorEntity.OnAnimationCompleted -= GoBackNormalIdle;
        mRole.OldAnimatorEntity.PlayAnimation("makeupIdle",0.1f,1,1,true);
        // Random idles resume only when the current type is not a face cosmetic.
        if (mCurType != "Eyeline" && mCurType != "Eyeshadow" && mCurType != "Blusher" && mCurType != "Lipstick" && mCurType != "Lipgloss") {randomIdleController.isEnable = true;}
    }

    public static void PlayLegacyAnimation(GameObject target,string animationName,bool isReverse)
    {
        // The clip's current time is kept, so a reverse started partway through a forward zoom
        // continues from that point.
        float time = target.animation[animationName].time;
        if (isReverse == false) {
            target.animation[animationName].time = time;
            target.animation[animationName].speed = 1;
            target.animation.CrossFade(animationName);
        } else {
            // A time of 0 counts as the clip's end when reversing, so reversing from rest plays
            // the whole clip backwards; for a 1.0 s clip it starts at 1.0 with speed -1.
            time = time == 0 ? target.animation[animationName].length : time;
            target.animation[animationName].time = time;
            target.animation[animationName].speed = -1;
            target.animation.CrossFade(animationName);
        }
    }
}
