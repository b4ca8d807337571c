/*
 * Runs a nail-decorating mini game on a 3D hand. Initialize builds one FingernailElement per
 * finger type plus hidden highlight materials, and hooks the scroll container's touch, click, drag
 * and move-end events to the handlers below. While an item is dragged, OnMovingItem turns its
 * position into a ray to find the finger or ring under it, or paints onto every finger canvas, and
 * CheckGameFinish counts each newly used item key toward a heart bar that reveals the next button.
 * Paint is baked into each finger's saveTexture when a drag ends, and saved textures are written
 * to persistent storage on exit. Pressing Next plays a show animation, then after a delay loads
 * the main scene or the following page.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TORVILOR;
using UnityEngine;


public class P003Scene : PMiniGame
{
    //滚动容器控制脚本
    protected ScrollContainer m_scrollContainer = null;
    //碰撞检测。如果检测到为true那么保持刷新
    protected bool mIsCollide = false;
    //游戏最高分到达时显示完成按钮
    protected bool mIsOkBtnShowd = false;
    /// <summary>
    /// Item keys already counted by CheckGameFinish, so each key feeds the heart bar at most once
    /// per scene.
    /// </summary>
    protected List<string> mUsedScrollItemNameList;

    /// <summary>
    /// The integer parameter HandState drives the hand: OnLoaded sets 3, a touch while idle sets a
    /// random reaction, and OnAnimatorStateEnter sets it back to 0.
    /// </summary>
    protected Animator mAnimator;
    protected StateMachineBehaviour4DotX mAnimatorStateMachine;
    protected GameObject mShowUI;
    protected RandomIdleController randomIdleController = null;
    protected FingerTip mFingerTip = null;



    /// <summary>
    /// Indexed by E_FingernailType cast to int. A shape change replaces the slot with a new element
    /// from ShowFinger, so code must read elements from this array and not hold its own references.
    /// </summary>
    protected FingernailElement[] mFingernailElementArray = new FingernailElement[(int)FingernailManager.E_FingernailType.Count];
    /// <summary>
    /// Resting local position of the container, recorded before Initialize pushes it 500 units
    /// right; the slide-in tween returns it here.
    /// </summary>
    protected Vector3 mScrollContainerPos = Vector3.zero;
    /// <summary>
    /// Click throttle: each accepted OnSelectedItem clears it and OnChangeToCanDressup sets it
    /// again 0.3 s later, so clicks in between are ignored.
    /// </summary>
    protected bool mCanMakeUp = true;
    /// <summary>
    /// Per-finger highlight materials whose alpha TipAnimation pulses; Initialize makes them fully
    /// transparent.
    /// </summary>
    protected Material[] mFingerTipMaterialArray = new Material[(int)FingernailManager.E_FingernailType.Count];
    protected Material[] mRingTipMaterialArray = new Material[(int)FingernailManager.E_FingernailType.Count];

    protected override void SuperAwake()
    {
        base.SuperAwake();
        // Initialize runs in Awake so the fields and event hooks exist before Start and OnLoaded
        // use them.
        Initialize();
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        AutoInitRightTopButton();
        if (WJUtils.IsAdsVisible())
        {
            WJUtils.HideAds();
        }

    }

    protected override void OnLoaded()
    {
        base.OnLoaded();
        ScrollContainerMoveIn();

        //弹入动画，开始随机动画
        mAnimator.SetInteger("HandState", 3);
        // Invoke finds the method by its name string, so renaming delaySceneLockPanel would stop
        // the lock check without any compile error.
        Invoke("delaySceneLockPanel", 1f);
    }
    private void delaySceneLockPanel()
    {
        // The page counts as unlocked when the spa pack is bought or this page was freed;
        // otherwise the lock panel pops up over the scene.
        bool unLock = Common.IsSpaPurchased() || GetFreePanel.IsUnlock("P003");
        if (!unLock)
        {
            SceneLockPanel.Popup("P003");
        }
    }

    protected override void OnExit()
    {
        // Finger textures are persisted before the base exit handling runs.
        SaveFingerMakeUp();
        base.OnExit();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected override PageNumber GetPageNum()
    {
        return PageNumber.P003;
    }

    protected override void OnClickNextBtn()
    {
        FingernailManager.mFingerRoot.SetActive(false);
        mShowUI.SetActive(true);

        GameObject princess = mShowUI.FindGameObjectByName("princess");
        // Expects location_hair to have at least one child carrying a SpringSkeleton; it is scaled
        // by the princess's world-space y scale.
        SpringSkeleton hair = princess.FindGameObjectByNameInAllChildren("location_hair").transform.GetChild(0).GetComponent<SpringSkeleton>();
        hair.SetScale(princess.transform.lossyScale.y);
        Animator animator = princess.GetComponent<Animator>();
        animator.SetBool("IsShow", true);
        mShowUI.FindGameObjectByName("show").GetComponent<ParticleSystem>().Play();
        Common.PlaySoundEffect("Particles:show");
        // The 4.85 s delay leaves time for the show animation and particles before the scene
        // changes.
        Invoke("OnExitGame", 4.85f);
    }

    protected void OnExitGame()
    {
        // Three or more reward hearts send the player to Main; otherwise the next PageNumber value
        // names the scene, so from P003 the scene loaded is the enum member after P003.
        if (Singleton<GameProgressData>.Instance.GetRewardHeart() >= 3)
        {
            GotoScene("Main", "LoadingScene");
        }
        else
        {
            GotoScene(((PageNumber)((int)GetPageNum() + 1)).ToString(), "LoadingScene");
        }
        // OnExit runs after GotoScene is requested, which saves the finger textures.
        OnExit();
    }

    protected void Initialize()
    {
        // Both objects are looked up by name; if either is missing the calls below throw.
        GameObject root = GameObject.Find("UI Root");
        GameObject art = GameObject.Find("Art");

        #region 手手
        var hand = art.FindGameObjectByNameInAllChildren("Hand");
        mAnimator = hand.GetComponent<Animator>();
        // The state machine component is added at runtime so every state entry on the hand reaches
        // OnAnimatorStateEnter.
        mAnimatorStateMachine = hand.AddComponent<StateMachineBehaviour4DotX>();
        mAnimatorStateMachine.onStateEnter += OnAnimatorStateEnter;
        #endregion

        #region 手指指甲油管理器初始化
        // FingernailManager must be initialised with the hand before any ShowFinger call.
        FingernailManager.Init(hand);

        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            // Every finger starts with shape eShape1.
            mFingernailElementArray[i] = FingernailManager.ShowFinger((FingernailManager.E_FingernailType)i, FingernailManager.E_FingernailShape.eShape1);
        }
        #endregion

        #region 上面滚动窗口
        m_scrollContainer = root.FindGameObjectByNameInAllChildren("FingernailContainer").GetComponent<ScrollContainer>();
        m_scrollContainer.OnItemTouchBegin += OnTouchBeginItem;//手指按下
        m_scrollContainer.OnItemTouchEnd += OnTouchEndItem;    //手指放开
        m_scrollContainer.OnItemClick += OnSelectedItem;       //一次点击
        m_scrollContainer.OnItemDragOut += OnDragOutItem;      //长按
        m_scrollContainer.OnItemDraMove += OnMovingItem;       //移动时脚本
        m_scrollContainer.OnItemMoveEnd += OnMovingEnd;         //移动结束时脚本，如果返回否会移动归位
        m_scrollContainer.OnItemBack += OnReturnBackItem;      //回归位置动画时调用
        m_scrollContainer.OnTypeChange += OnTypeChange;

        //首先把，它的容器往右移500单位隐藏，然后开始时弹入
        mScrollContainerPos = m_scrollContainer.transform.localPosition;
        // The container starts 500 units right of its rest position; ScrollContainerMoveIn slides
        // it back.
        m_scrollContainer.transform.localPosition = mScrollContainerPos + new Vector3(500, 0, 0);
        #endregion

        #region 其他变量初始化
        mUsedScrollItemNameList = new List<string>();
        #endregion

        #region 手的触摸初始化
        NGUIEventDelegate handTouchEvent = hand.GetComponent<NGUIEventDelegate>();
        handTouchEvent.OnTouchBegin += OnTouchHandBegin;
        #endregion

        mShowUI = root.FindGameObjectByNameInAllChildren("ShowUI");
        randomIdleController = this.gameObject.GetComponent<RandomIdleController>();
        randomIdleController.isEnable = true;

        // The drag hint lives under the container's child named finger.
        mFingerTip = m_scrollContainer.gameObject.FindGameObjectByNameInAllChildren("finger").GetComponent<FingerTip>();

        #region 提示框动画初始化
        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            // Reading renderer.material gives each tip its own material instance, so fading one
            // tip does not affect the others; objects finger_tip_i and ring_tip_i must exist for
            // every finger index.
            mFingerTipMaterialArray[i] = hand.FindGameObjectByNameInAllChildren("finger_tip_" + i).renderer.material;
            // Alpha 0 keeps the tips invisible until TipAnimation fades them in.
            mFingerTipMaterialArray[i].SetColor("_Color", new Color(1f, 1f, 1f, 0f));

            mRingTipMaterialArray[i] = hand.FindGameObjectByNameInAllChildren("ring_tip_" + i).renderer.material;
            mRingTipMaterialArray[i].SetColor("_Color", new Color(1f, 1f, 1f, 0f));
        }
        #endregion
    }

    #region  手掌动作
    public bool IsPlaying(string name,int layerIndex = 0)
    {
        bool isPlaying = false;
        // Returns false when there is no animator.
        if (mAnimator != null)
        {
            // During a transition both the outgoing and incoming states count, so a state being
            // blended into already reports true.
            if (mAnimator.IsInTransition(layerIndex))
            {
                AnimatorStateInfo nstateInfo = mAnimator.GetNextAnimatorStateInfo(layerIndex);
                AnimatorStateInfo cstateInfo = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
                if (cstateInfo.IsName(name) || nstateInfo.IsName(name))
                {
                    isPlaying = true;
                }
            }
            else
            {
                AnimatorStateInfo cstateInfo = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
                if (cstateInfo.IsName(name))
                {
                    isPlaying = true;
                }
            }
        }
        return isPlaying;
    }

    protected void OnAnimatorStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Entering any state other than aniIdle sets HandState back to 0, so the value that
        // started an animation does not stay set.
        if (!stateInfo.IsName("aniIdle"))
        {
            mAnimator.SetInteger("HandState", 0);
        }
    }

    protected void OnTouchHandBegin(NGUIEventDelegate eventDelegate)
    {
        // Taps only start a reaction from idle, so touches during another animation are ignored.
        if (IsPlaying("aniIdle"))
        {
            mAnimator.SetInteger("HandState", WJUtils.RandomInt(2) + 1);
        }
    }
    #endregion

    #region 滚动条调用的方法
    protected void ChangeFingernailDeco(string type, int fingerType, GameObject hitObject, string resName)
    {
        // Applies a scroll item to finger fingerType: Shape rebuilds the finger, Chartlet swaps
        // the sticker texture, Ring adds, replaces or removes the ring decoration. Random idle
        // animation is switched off first for every type.
        randomIdleController.isEnable = false;
        if (type == "Shape")
        {
            if (hitObject.name != resName)//只有在种类不一样的情况下才多次修改避免卡顿
            {
                string[] strArray = resName.Split('_');
                // The second underscore-separated part of resName, minus one, is the shape index;
                // a name whose second part is 2 gives shape index 1.
                int shapeType = int.Parse(strArray[1]) - 1;
                // ShowFinger builds a new element, so the saved painting and the current sticker
                // texture are captured first and copied onto the new one.
                Texture2D lastSavedTex = null;
                if (mFingernailElementArray[fingerType].isSaved)
                {
                    lastSavedTex = mFingernailElementArray[fingerType].saveTexture;
                }

                Texture lastFingernailChartlet = mFingernailElementArray[fingerType].FingerChartlet.GetTexture("_MainTex");
                mFingernailElementArray[fingerType] = FingernailManager.ShowFinger((FingernailManager.E_FingernailType)fingerType,
                    (FingernailManager.E_FingernailShape)shapeType);
               
                //有已保存的图
                if (lastSavedTex != null)
                {
                    mFingernailElementArray[fingerType].FingerCanvas.CanvasMaterial.SetTexture("_MainTex", lastSavedTex);
                    mFingernailElementArray[fingerType].saveTexture = lastSavedTex;
                    mFingernailElementArray[fingerType].isSaved = true;
                }
                mFingernailElementArray[fingerType].FingerChartlet.SetTexture("_MainTex", lastFingernailChartlet);
                Common.ShowParticles("Particles/p003/finger", mFingernailElementArray[fingerType].ParticleObject, 5f, true);
            }
        }
        else if (type == "Chartlet")
        {
            // Textures are compared by reference, so dragging the same sticker again skips the
            // texture set and particles; the choice is still recorded below.
            Texture chartlet = Resources.Load<Texture>(resName);
            Texture lastChartlet = mFingernailElementArray[fingerType].FingerChartlet.GetTexture("_MainTex");
            if (lastChartlet != chartlet)//只有在种类不一样的情况下才多次修改避免卡顿
            {
                mFingernailElementArray[fingerType].FingerChartlet.SetTexture("_MainTex", chartlet);
                Common.ShowParticles("Particles/p003/finger", mFingernailElementArray[fingerType].ParticleObject, 5f, true);
            }
            Singleton<GameProgressData>.Instance.SetHands("1001", "Chartlet" + fingerType, resName);
        }
        else if (type == "Ring")
        {
            GameObject ringObject = mFingernailElementArray[fingerType].RingBindObject;
            MeshCollider[] colliderArray = ringObject.GetComponentsInChildren<MeshCollider>();
            // Particles anchor on the first MeshCollider under the ring, so the ring needs at
            // least one.
            GameObject particleAnchor = colliderArray[0].gameObject;

            // Child 0 is taken as the ring itself and child 1 as its only decoration.
            if (ringObject.transform.childCount > 1)
            {
                //当前戒指有装饰物
                if (resName != string.Empty)
                {
                    GameObject deco = ringObject.transform.GetChild(1).gameObject;
                    string[] decoParts = deco.name.Split('_');
                    string[] resParts = resName.Split('_');
                    // Compares the second underscore part of the current decoration's name against
                    // the start of the new one; for decoration a_3b and resource a_3, 3b starts
                    // with 3, so nothing is replaced.
                    if (!decoParts[1].StartsWith(resParts[1])) //只有在种类不一样的情况下才多次修改避免卡顿
                    {
                        // Destroy is deferred to the end of the frame, so the old decoration is
                        // still child 1 until then.
                        GameObject.Destroy(deco);
                        ringObject = WJUtils.InstantiatePrefab(resName, ringObject, true);
                        GameObject po = Common.ShowParticles("Particles/p003/finger", particleAnchor, 5f, true).gameObject;
                        po.transform.localScale = 50 * Vector3.one;
                    }
                }
                //删除戒指装饰
                else
                {
                    // An empty resName removes the decoration.
                    GameObject deco = ringObject.transform.GetChild(1).gameObject;
                    GameObject.Destroy(deco);
                    GameObject po = Common.ShowParticles("Particles/p003/finger", particleAnchor, 5f, true).gameObject;
                    po.transform.localScale = 50 * Vector3.one;
                }
            }
            else
            {
                //当前戒指没有装饰
                if (resName != string.Empty)
                {
                    ringObject = WJUtils.InstantiatePrefab(resName, ringObject, true);
                    GameObject po = Common.ShowParticles("Particles/p003/finger", particleAnchor, 5f, true).gameObject;
                    po.transform.localScale = 50 * Vector3.one;
                }
            }
            // The ring choice is recorded even when empty or unchanged.
            Singleton<GameProgressData>.Instance.SetHands("1001", "Ring" + fingerType, resName);
        }
    }

    protected void SelectFingernailCanvas(string resName)
    {
        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            // Gives each finger canvas its latest saved painting as base, loads the chosen tool's
            // target texture and clears the strokes, so a new stroke starts on top of earlier
            // work.
            mFingernailElementArray[i].isDirty = false;
            Texture2D saveTexture = null;               //最新保存的贴图
            if (mFingernailElementArray[i].isSaved)
            {
                saveTexture = mFingernailElementArray[i].saveTexture;
                mFingernailElementArray[i].FingerCanvas.CanvasMaterial.SetTexture("_MainTex", saveTexture);
            }

            mFingernailElementArray[i].FingerCanvas.SetTargetTexture(resName);
            mFingernailElementArray[i].FingerCanvas.Clear();
        }

        mIsCollide = false;
    }

    protected bool PaintBrush(Vector3 collisionWorldPos)
    {
        bool paintFlag = false;
        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            XMCanvas canvasObj = mFingernailElementArray[i].FingerCanvas;
            // Draws a red 3 by 3 point on every finger canvas without stopping at the first hit,
            // so overlapping canvases all get the point; returns true if any canvas drew.
            if (canvasObj.DrawPoint(collisionWorldPos, Color.red, Vector2.one * 3f))
            {
                paintFlag = true;
                mFingernailElementArray[i].isDirty = true;
            }
        }
        return paintFlag;
    }

    protected void SavePaint(string dressTypeStr)
    {
        // Bakes each canvas's main, target and draw textures through the save shader into a
        // temporary RenderTexture the size of the main texture, then copies it into that finger's
        // saveTexture. All fingers are baked, dirty or not.
        Material saveMaterial = new Material(Shader.Find("Custom/CanvasCleanEffectSave"));
        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            XMCanvas canvasObj = mFingernailElementArray[i].FingerCanvas;
            saveMaterial.SetTexture("_MainTex", canvasObj.CanvasMaterial.GetTexture("_MainTex"));
            saveMaterial.SetTexture("_TargetTex", canvasObj.CanvasMaterial.GetTexture("_TargetTex"));
            saveMaterial.SetTexture("_DrawTex", canvasObj.CanvasMaterial.GetTexture("_DrawTex"));
            saveMaterial.SetFloat("_BeginDraw", 1);
            Texture baseTex = canvasObj.CanvasMaterial.GetTexture("_MainTex");
            // The previously active RenderTexture is restored afterwards so later rendering does
            // not keep targeting the temporary one.
            RenderTexture oldCurrent = RenderTexture.active;
            var rt = new RenderTexture(baseTex.width, baseTex.height, 0, RenderTextureFormat.ARGB32);
            rt.Create();

            RenderTexture.active = rt;
            GL.PushMatrix();
            // Bottom is given as the height and top as 0, so pixel y runs downward from the top
            // edge.
            GL.LoadPixelMatrix(0, rt.width, rt.height, 0);
            Graphics.DrawTexture(new Rect(0, 0, baseTex.width, baseTex.height), baseTex, saveMaterial);
            GL.PopMatrix();

            Texture2D tex = mFingernailElementArray[i].saveTexture;
            // ReadPixels copies from the active RenderTexture into the existing saveTexture, which
            // must already exist and be at least as large.
            tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
            tex.Apply();

            RenderTexture.active = oldCurrent;
            rt.Release();
            GameObject.Destroy(rt);

            // Marks the finger as saved so shape swaps and SelectFingernailCanvas reuse this
            // texture.
            mFingernailElementArray[i].isSaved = true;
        }
        GameObject.Destroy(saveMaterial);
    }

    protected void SaveFingerMakeUp()
    {
        for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
        {
            if (mFingernailElementArray[i].isSaved == true)
            {
                // Only fingers that were saved are written, one file per finger named Fingernail
                // plus its index.
                GameUtils.SaveTextureToPersistent(mFingernailElementArray[i].saveTexture, "Fingernail" + i);
            }
        }
    }
    #endregion

    #region 滚动条调用的脚本
    protected void ScrollContainerMoveIn()
    {
        Common.PlaySoundEffect("Common:001");
        //弹入滚动窗口,从右往左弹
        Tween move = DOTween.To(() => m_scrollContainer.gameObject.transform.localPosition,
        pos => m_scrollContainer.gameObject.transform.localPosition = pos, mScrollContainerPos, .3f);

        move.SetEase(Ease.OutSine);
        // The container waits 1.6 s and then slides in over 0.3 s.
        move.SetDelay(1.6f);
        move.OnComplete(() =>
        {
            // After the slide-in, the container is told it has arrived, the hint is enabled and
            // refreshed for the current type, the container component is disabled and the finger
            // colliders are refreshed.
            m_scrollContainer.MoveComplete();
            mFingerTip.EnableTip = true;
            OnTypeChange(m_scrollContainer.CurItemType);//开始趁弹入手指提示动画
            m_scrollContainer.enabled = false;
            FingernailManager.RefreshMeshCollider();
        });
    }

    /// <summary>
    /// 滚动条ITEM按下时把禁止滚动条滚动
    /// </summary>
    /// <param name="sender"></param>
    protected void OnTouchBeginItem(ScrollItem sender)
    {
        // Starts pulsing the ring highlights for ring items and the finger highlights for
        // everything else, so the player sees where to drop.
        mFingerTip.EnableTip = false;
        m_scrollContainer.enabled = false;
        string dressTypeStr = sender.Template.Type;
        if (dressTypeStr == "Ring")
        {
            Debug.Log("ring TouchBegin");
            TipAnimation(true, true);
        }
        else
        {
            Debug.Log("finger TouchBegin");
            TipAnimation(false, true);
        }
    }

    protected void OnTouchEndItem(ScrollItem sender)
    {
        string type = sender.Template.Type;
        mFingerTip.EnableTip = true;
        if (type == "Ring")
        {
            Debug.Log("ring TouchEnd");
            TipAnimation(true, false);
        }
        else
        {
            Debug.Log("finger TouchEnd");
            TipAnimation(false, false);
        }

        // The click sound plays only when the item was released without being dragged.
        if (!sender.mIsMoved)
        {
            Common.PlaySoundEffect("Common:007");
        }
    }

    /// <summary>
    /// 滚动条UIIitem被点击时的回调
    /// 使用模板更新对应的效果
    /// 如果是绘画工具则执行绘画部分
    /// </summary>
    protected void OnSelectedItem(ScrollItem sender)
    {
        string type = sender.Template.Type;
        // Clicks arriving while mCanMakeUp is false do nothing.
        if (mCanMakeUp)
        {
            if (sender.CurState == ScrollItem.State.Normal || sender.CurState == ScrollItem.State.New)
            {
                m_scrollContainer.RefreshCurScrollList();
                DressupTemplate tem = DressupTemplate.Tem(new object[] { sender.Template.key });
                if (!sender.Template.IsPaintbrush)//不是绘画工具走这条线
                {
                    // Non-painting items play the voice line when RandomInt(5) returns 0 and the
                    // scene's entry voice is not playing.
                    if (WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P003"))
                    {
                        Common.PlaySoundEffect("P003:001");
                    }
                }
                else//绘画工具走另一条线
                {
                    // A paint tool prepares every finger canvas with its texture before any
                    // stroke.
                    SelectFingernailCanvas(tem.ResName);
                }
            }
            //当前被选中第二次点击时的状态
            else if (sender.CurState == ScrollItem.State.Selected)
            {
                m_scrollContainer.RefreshCurScrollList();
                //如果不是绘画工具，那么选中状态不进行任何显示
                if (sender.Template.IsPaintbrush)//UI被点击的是绘图工具类型
                {
                    if (type == "Lipstick" || type == "Lipgloss")
                    {
                        mIsCollide = false;//口红可以多次点击,但是只有第一次点击时可以绘画
                    }
                }
            }
            else if (sender.CurState == ScrollItem.State.GetFree)
            {
                // A GetFree item is marked locked and plays a reward video for its key; a Locked
                // item opens the spa store.
                sender.isLockState = true;
                WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey, true);
            }
            else if (sender.CurState == ScrollItem.State.Locked)
            {
                Store.ShowMiniStore(Store.StoreType.Spa);
            }

            // The throttle is set after every branch, including states none of them match.
            mCanMakeUp = false;
            CancelInvoke("OnChangeToCanDressup");
            Invoke("OnChangeToCanDressup", 0.3f);
        }
    }

    protected void OnChangeToCanDressup()
    {
        mCanMakeUp = true;
    }

    /// <summary>
    /// 滚动条UI被长按时的回调
    /// </summary>
    protected void OnDragOutItem(ScrollItem sender)
    {
        // A long press is handled as a click plus a sound, so it goes through the same 0.3 s
        // throttle.
        OnSelectedItem(sender);
        Common.PlaySoundEffect("Common:007");
    }

    protected void OnMovingItem(ScrollItem sender, Vector3 collisionPos)
    {
        string type = sender.Template.Type;
        Vector3 pos = Vector3.zero;
        // collisionPos is in the UI camera's world space; it is converted to a screen point and
        // then to a ray from the main camera.
        pos = UICamera.mainCamera.WorldToScreenPoint(collisionPos);
        // Setting z to the near clip plane makes ScreenToWorldPoint in the paint branch land on
        // that plane.
        pos.z = Camera.main.nearClipPlane;
        if (type == "Shape" || type == "Chartlet") //当选择的是手指形状或者手指贴片时，检测碰撞目标
        {
            Ray ray = Camera.main.ScreenPointToRay(pos);
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo))
            {
                string colliderName = hitInfo.collider.name;
                if (colliderName.StartsWith("shape_0"))
                {
                    // The finger index is the second underscore part of the collider parent's
                    // name; a parent named x_2 gives finger 2.
                    string[] names = hitInfo.collider.transform.parent.gameObject.name.Split('_');
                    DressupTemplate tem = DressupTemplate.Tem(new object[] { sender.Template.key });
                    GameObject hitShapeObj = hitInfo.collider.gameObject;
                    ChangeFingernailDeco(type, int.Parse(names[1]), hitShapeObj, tem.ResName);
                    // This runs on every move over a target; the used-key list keeps each item
                    // from counting twice.
                    CheckGameFinish(sender.Template.key);
                    TipAnimation(false, false);
                }
            }
        }
        else if (type == "Ring") //戒指
        {
            Ray ray = Camera.main.ScreenPointToRay(pos);
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo))
            {
                string colliderName = hitInfo.collider.name;
                if (colliderName.StartsWith("Dummy00"))
                {
                    // Splitting on y leaves the digits after Dummy; Dummy001 gives 001, which
                    // parses to 1 and selects finger 0.
                    string[] names = hitInfo.collider.name.Split('y');
                    DressupTemplate tem = DressupTemplate.Tem(new object[] { sender.Template.key });
                    GameObject hitRingObj = hitInfo.collider.gameObject;
                    ChangeFingernailDeco(type, int.Parse(names[1]) - 1, hitRingObj, tem.ResName);
                    CheckGameFinish(sender.Template.key);
                    TipAnimation(true, false);
                }
            }
        }
        else//其他都是绘画工具,画
        {
            pos = Camera.main.ScreenToWorldPoint(pos);
            // mIsCollide ends up holding the result of the latest move only.
            mIsCollide = PaintBrush(pos);
            if (mIsCollide == true)
            {
                randomIdleController.isEnable = false;
                CheckGameFinish(sender.Template.key);
                TipAnimation(false, false);
            }
        }
    }

    protected bool OnMovingEnd(ScrollItem sender, Vector3 collisionPos)
    {
        string dressType = sender.Template.Type;
        // Random idle resumes whenever a drag ends.
        randomIdleController.isEnable = true;
        if (sender.Template.IsPaintbrush) //当前是绘画工具
        {
            if (mIsCollide && WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P003"))
            {
                Common.PlaySoundEffect("P003:001");
            }
            // Paint is baked at every drag end, even when no stroke hit.
            SavePaint(dressType);
        }

        // Always returns false, so the item goes back to its slot.
        return false;
    }

    protected void OnReturnBackItem(ScrollItem sender)
    {
    }

    protected void OnTypeChange(string typeString)
    {
        mFingerTip.EnableTip = false;
        mFingerTip.EnableTip = true;
    }
    #endregion

    protected void CheckGameFinish(string scrollItemKey)
    {
        // The first use of a key sends a heart to the bar; the callback gets the bar value and,
        // once it reaches 1 and the next button is still hidden, shows it with particles, adds a
        // reward heart and opens the heart dialog.
        if (!mUsedScrollItemNameList.Contains(scrollItemKey)) //判断最新的滚动条对象是否已经在物品列表中
        {
            mUsedScrollItemNameList.Add(scrollItemKey);
            if (!mIsOkBtnShowd)
            {
                FlyHeart.CreateHeart(.1f, (float barValue) =>
                {
                    // Hearts already flying still call back after the button appears; the
                    // activeSelf check keeps the reward from repeating.
                    if (barValue >= 1 && !nextButton.activeSelf)
                    {
                        mIsOkBtnShowd = true;
                        nextButton.SetActive(true);
                        Common.ShowParticles("Particles/home/fangshe", nextButton, -1).transform.localPosition = new Vector3(0, 0, 60);
                        Singleton<GameProgressData>.Instance.ChangeRewardHeart(1);
                        HeartTipDialog.ShowDialog(this);
                    }
                });
            }
        }
    }

    #region 提示框动画
    /// <summary>
    /// 材质动画
    /// 提醒用户按下是可以滑动的
    /// 这个使用材质动画方便，渐变更顺滑
    /// </summary>
    protected void MaterialTipAnimation(Material material, bool isEnable)
    {
        if (isEnable)
        {
            // The material is the tween id, so killing it first stops any earlier pulse or fade
            // instead of stacking; false leaves it where it was rather than jumping to the end.
            DOTween.Kill(material, false);

            Sequence matTween = DOTween.Sequence();
            // Three fade-in, hold, fade-out, hold cycles of 0.3 s steps make an 3.3 s sequence
            // that loops forever until killed.
            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 1f), .3f));
            matTween.AppendInterval(.3f);
            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 0f), .3f));
            matTween.AppendInterval(.3f);

            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 1f), .3f));
            matTween.AppendInterval(.3f);
            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 0f), .3f));
            matTween.AppendInterval(.3f);
            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 1f), .3f));
            matTween.AppendInterval(.3f);
            matTween.Append(material.DOColor(new Color(1f, 1f, 1f, 0f), .3f));

            matTween.SetLoops(-1);
            matTween.SetId(material);
        }
        else
        {
            DOTween.Kill(material, false);
            // Disabling fades to transparent over 0.3 s under the same id, so the next call can
            // kill it.
            material.DOColor(new Color(1f, 1f, 1f, 0f), .3f).SetId(material);
        }
    }

    protected void TipAnimation(bool _isRing, bool _isEnable)
    {
        // Applies the pulse or fade to every ring highlight or every finger highlight, never both.
        if (_isRing)
        {
            Debug.Log("戒指:" + _isEnable);
            for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
            {
                MaterialTipAnimation(mRingTipMaterialArray[i], _isEnable);
            }
        }
        else
        {
            Debug.Log("手指:" + _isEnable);
            for (int i = 0; i < (int)FingernailManager.E_FingernailType.Count; i++)
            {
                MaterialTipAnimation(mFingerTipMaterialArray[i], _isEnable);
            }
        }
    }
    #endregion
}
