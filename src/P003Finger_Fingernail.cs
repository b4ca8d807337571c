/*
 * Manages the fingernail meshes of a hand model found under a given root. Init must run first,
 * because it stores the root that ShowFinger and RefreshMeshCollider search. It also adds an
 * XMCanvas to each of the 5×5 shape objects, named "A_i" and "shape_0j". ShowFinger shows one
 * shape for a finger and hides its other shapes, then wraps the shown shape in a FingernailElement
 * that takes its canvas and decal materials. RefreshMeshCollider rebakes every shape's skinned
 * mesh into its collider.
 */
using UnityEngine;

public class FingernailElement
{
    public GameObject ShapeObject;              //指甲对象
    public XMCanvas FingerCanvas;               //指甲Canvas
    public Material FingerChartlet;             //指甲贴花材质
    public GameObject RingBindObject;           //指甲上跟随的戒指点
    public GameObject ParticleObject;           //点击指甲后尖端的指甲粒子

    public FingernailElement(GameObject oj,FingernailManager.E_FingernailType type,FingernailManager.E_FingernailShape shape,GameObject particleObj)
    {
        ShapeObject = oj;
        FingerCanvas = ShapeObject.GetComponent<XMCanvas>();
        // The renderer must have at least two materials: slot 1 is painted through the canvas and
        // slot 0 holds the decal.
        FingerCanvas.CanvasMaterial = ShapeObject.renderer.materials[1];
        FingerChartlet = ShapeObject.renderer.materials[0];
        FingerType = type;
        FingerShape = shape;
        ParticleObject = particleObj;
		Texture tex = FingerCanvas.CanvasMaterial.GetTexture("_MainTex");
		// A blank texture the size of the canvas's _MainTex; a material without that texture would
		// make tex null and throw here.
		saveTexture = new Texture2D(tex.width,tex.height);
    }

    /// <summary>
    /// These defaults are always overwritten by the constructor.
    /// </summary>
    public FingernailManager.E_FingernailType FingerType = FingernailManager.E_FingernailType.eThumb;
    public FingernailManager.E_FingernailShape FingerShape = FingernailManager.E_FingernailShape.eShape1;
	public Texture2D saveTexture;
	public bool isSaved;
	public bool isDirty;
}

public class FingernailManager
{
    public static GameObject mFingerRoot = null;

    //指甲类型
    public enum E_FingernailType
    {
        eThumb, //拇指
        eIndex,  //食指
        eMiddle, //中指
        eFourth, //无名指
        eLittle,  //小拇指
        /// <summary>
        /// Count is not a finger; it serves as the loop bound, so it must stay last.
        /// </summary>
        Count
    }

    //指甲形状
    public enum E_FingernailShape
    {
        eShape1,
        eShape2,
        eShape3, 
        eShape4, 
        eShape5,
        Count
    }

    //开始调用
    public static void Init(GameObject root)
    {
        mFingerRoot = root;

        GameObject handObj = WJUtils.FindGameObjectByName(mFingerRoot, "P003_Hand");
        for(int i =0;i<(int)E_FingernailType.Count;++i)
        {
            GameObject parentObj = WJUtils.FindGameObjectByName(handObj, "A_" + i);
            for (int j = 0; j < (int)E_FingernailShape.Count; ++j)
            {
                // Names are built as "shape_0" plus j+1, giving "shape_01" to "shape_05"; a tenth
                // shape would produce "shape_010".
                GameObject shapeObj = WJUtils.FindGameObjectByName(parentObj, "shape_0" + (j + 1));
                shapeObj.AddComponent<XMCanvas>();                                          //增加XMCanvas组件方便后续的Canvas操作，只有shape01~shape05需要增加组件
            }
        }
    }


    //播放指甲显示
    public static FingernailElement ShowFinger(E_FingernailType type,E_FingernailShape shape)
    {
        FingernailElement element = null;
        int typeIndex = (int)type;
        // Converted to the 1-based object names; eShape3 becomes 3 and matches "shape_03".
        int shapeIndex = (int)shape + 1;

        GameObject handObj = WJUtils.FindGameObjectByName(mFingerRoot, "P003_Hand");
        GameObject parentObj = WJUtils.FindGameObjectByName(handObj, "A_" + typeIndex);
        // Particle names are 0-based and ring dummies 1-based: eIndex gives "finger_1" and
        // "Dummy002".
        GameObject particleObj = WJUtils.FindGameObjectByNameInAllChildren(mFingerRoot, "finger_" + typeIndex);

        for (int i = 0; i < (int)E_FingernailShape.Count; ++i)
        {
            GameObject shapeObj = WJUtils.FindGameObjectByName(parentObj, "shape_0" + (i + 1));
            if ((i +1) == shapeIndex)
            {
                shapeObj.SetActive(true);
                element = new FingernailElement(shapeObj,type,shape,particleObj);
                element.RingBindObject = WJUtils.FindGameObjectByNameInAllChildren(mFingerRoot,"Dummy00" + (typeIndex + 1));
            }
            else
            {
                shapeObj.SetActive(false);
            }
        }

        // Null only when no shape matches. Passing E_FingernailShape.Count gives shapeIndex 6,
        // which hides all five shapes and returns null.
        return element;
    }

    //修改完成后强制刷新，实时烘培的Mesh作为MeshCollider
    public static void RefreshMeshCollider()
    {
        GameObject handObj = WJUtils.FindGameObjectByName(mFingerRoot, "P003_Hand");
        for (int i = 0; i < (int)E_FingernailType.Count; ++i)
        {
            GameObject parentObj = WJUtils.FindGameObjectByName(handObj, "A_" + i);
            for (int j = 0; j < (int)E_FingernailShape.Count; ++j)
            {
                GameObject shapeObj = WJUtils.FindGameObjectByName(parentObj, "shape_0" + (j + 1));

                // Every shape object must carry both a MeshCollider and a SkinnedMeshRenderer.
                MeshCollider ms = shapeObj.GetComponent<MeshCollider>();
                SkinnedMeshRenderer render = shapeObj.GetComponent<SkinnedMeshRenderer>();
                // A skinned mesh collider does not follow deformation. Baking a fresh mesh for
                // each shape snapshots its current pose for hit tests. The mesh baked by the last
                // refresh is released; the model's own mesh is not.
                if (ms.sharedMesh != render.sharedMesh) Object.Destroy(ms.sharedMesh);
                Mesh m = new Mesh();
                render.BakeMesh(m);
                ms.sharedMesh = m;
            }
        }
    }
}
