/*
 * Builds watermarked snapshots of the scene in two ways. DoSnapshot swaps in the next of seven
 * NGUI watermark prefabs under UI Root and captures Camera.main. It then hands the prefab to
 * WJUtils.AppendWatermarkTemplate, whose callback gets the final texture, stores it in captureTex
 * and shows it. CaptureScreenWithWaterMark3D instead puts textured quads from Prefabs/WaterMark3D
 * just in front of the main camera, sized and placed in NGUI pixel units, captures the screen with
 * them in place, then destroys the quads and unloads their textures before returning.
 * LoadWaterMark and DestroyWaterMark are the shared create and teardown steps for those quads, and
 * waterMarkNumber is the state carried from one snapshot call to the next.
 */
using UnityEngine;
using uSuperPicture;
using WelcomeGameUtils;
using WelcomeGameUtils.WelcomeFileExplorer;
/// <summary>
/// 场景拍照
/// </summary>
public partial class PhotoScene
{
    /// <summary>
    /// Replaces the watermark prefab for the next snapshot. Any previous instance is destroyed
    /// first, so only one template lives under UI Root at a time. The new one is left inactive.
    /// Because waterMarkNumber starts at 0, the first call loads template 1.
    /// </summary>
    protected virtual void AutoInitSnapShotWatermark()
    {

        if (mSnapshotWaterMark != null)
        {
            UnityEngine.Object.Destroy(mSnapshotWaterMark.gameObject);
        }

        // waterMarkNumber cycles the watermark templates 1 to 7; after 7 it is reset to 0 so the next snapshot
        // uses template 1 again.
        waterMarkNumber++;

        // Prefab name is built as SnapshotWaterMark0 plus waterMarkNumber, so it only matches two-digit names
        // while waterMarkNumber stays below 10.
        string prefab = "Entities/PhotoScenes/SnapshotWaterMark0" + waterMarkNumber;

        mSnapshotWaterMark = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load(prefab) as GameObject);
        mSnapshotWaterMark.name = "SnapshotWaterMark" + waterMarkNumber;
        mSnapshotWaterMark.SetActive(false);

        // Width-to-height ratio computed in floats. For example, 1920x1080 gives about 1.78, which
        // passes the 1.4 tests below, while 1024x768 gives about 1.33 and keeps each prefab's own
        // scale.
        float aspect = Screen.width * 1.0f / (Screen.height * 1.0f);

        // On wide screens, templates 1, 3 and 4 widen particular child sprites. The child indices
        // depend on each prefab's hierarchy, so reordering a prefab's children changes which
        // sprite gets stretched.
        if (waterMarkNumber == 1 && aspect > 1.4)
        {
            ChangeScale(mSnapshotWaterMark.transform.GetChild(3).GetChild(0).gameObject, 1.35f);
        }
        if (waterMarkNumber == 3 && aspect > 1.4)
        {
            ChangeScale(mSnapshotWaterMark.transform.GetChild(1).GetChild(0).gameObject, 2.4f);
        }
        if (waterMarkNumber == 4 && aspect > 1.4)
        {
            ChangeScale(mSnapshotWaterMark.transform.GetChild(1).GetChild(0).gameObject, 2.4f);
            ChangeScale(mSnapshotWaterMark.transform.GetChild(2).GetChild(0).gameObject, 2.4f);
        }
        if (waterMarkNumber == 7)
        {
            waterMarkNumber = 0;
        }
    }
    /// <summary>
    /// Sets the x scale to the coefficient outright rather than multiplying it, and keeps y and z.
    /// On a freshly instantiated prefab, a call with 2.4 gives an x scale of 2.4 whatever the
    /// prefab stored.
    /// </summary>
    void ChangeScale(GameObject go, float coefficient)
    {
        go.transform.localScale = new Vector3(coefficient, go.transform.localScale.y, go.transform.localScale.z);
    }
    /// <summary>
    /// The template must be swapped in before AppendWatermarkTemplate receives mSnapshotWaterMark.
    /// OnNotifySnapshotAfter runs only inside the callback, after the watermarked texture has been
    /// shown.
    /// </summary>
    protected virtual void DoSnapshot()
    {
        AutoInitSnapShotWatermark();

        OnNotifySnapshotBefore();
        WJSound2D.PlayEffectOneShot("Audio/camera");
        // The screen is captured before the watermark callback runs; the callback shows and keeps
        // the watermarked tex2d it receives.
        captureTex = WJUtils.CaptureScreen(Camera.main);
        WJUtils.AppendWatermarkTemplate(mSnapshotWaterMark, delegate(Texture2D tex2d)
        {
            captureTex = tex2d;
            LBSnapshot.Current.ShowSnapshot(captureTex);
            //拍照保存UI
            OnNotifySnapshotAfter();
            // Logs the "useCamera" event once per finished snapshot, after the image is shown.
            WJUtils.UmengEvent("useCamera");

        });

    }


    /// <summary>
    /// 截屏所带水印模板投影到3D
    /// </summary>
    /// <param name="texResPath">水印模板贴图资源路径</param>
    /// <returns></returns>
    public Texture2D CaptureScreenWithWaterMark3D(string texResPath, bool isTransparent = false, int cullingMask = -1)
    {
        // Picks a watermark layout by the number in texResPath, builds its quads under the main
        // camera, captures the screen with isTransparent and cullingMask passed through, and
        // removes the quads before returning. Other integers than 1 to 7 return null with nothing
        // created. Non-numeric text makes int.Parse throw before any object exists.
        Camera camera = null;

		camera = Camera.main;
		
		
        // Putting the quads 0.01 units beyond the near clip plane keeps them from being clipped
        // while placing them in front of anything farther away. Every ScreenToWorldPoint call
        // below uses this same depth, so sizes and positions agree.
        float waterMarkZ = camera.nearClipPlane + 0.01f;
        //nguiPixel2local为ngui的一个Pixel单位代表的长度
        //左移1本是的地方，再向左移 1Pixel长度得到的值与camera.ScreenToWorldPoint( new Vector3(0, Screen.height * 0.5f, 0 ) ))得到的值取差即nguiPixel2local。
        float nguiPixel2local
        = camera.transform.worldToLocalMatrix.MultiplyPoint(
            camera.ScreenToWorldPoint(
            new Vector3(Screen.width * 0.5f + WJUtils.Ngui2Pixel(1),
                Screen.height * 0.5f,
                waterMarkZ))).x;

        // texResPath carries only the template number, for example "4" selects case 4. No resource
        // is loaded from it.
        int waterMarkTemplate = int.Parse(texResPath);

        // Extra horizontal stretch for the quads sized by hand in cases 1, 3 and 4. Screens wider
        // than 1.4:1, such as 16:9 at about 1.78, get 1.3368; narrower ones keep 1. Quads made
        // through LoadWaterMark never receive it.
        float waterMark3DX = 0;
        if (Screen.width * 1.0 / (Screen.height * 1.0) > 1.4)
        {
            waterMark3DX = 1.3368f;
        }
        else
        {
            waterMark3DX = 1;
        }
        switch (waterMarkTemplate)
        {
            case 1:
                {
                    // 左下角标 
                    GameObject waterLT;
                    Texture2D watermarkLTTex;
                    string path = "Entities/PhotoScenes/Texture/mark01_01";
                    LoadWaterMark(camera, nguiPixel2local, out waterLT, out watermarkLTTex, path);

                    // Screen y counts up from the bottom. So x at half of Ngui2Pixel(width) and y
                    // at Screen.height minus half of Ngui2Pixel(height) centre the quad so its
                    // left and top edges meet the screen's top-left corner.
                    waterLT.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(WJUtils.Ngui2Pixel(watermarkLTTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkLTTex.height) * 0.5f,
                            waterMarkZ));

                    // 左上角标
                    GameObject waterMark3DRBW; //以摄像机为父的
                    Texture2D watermarkLBHTex;
                    string path1 = "Entities/PhotoScenes/Texture/mark01_02";
                    // This middle strip is built by hand instead of through LoadWaterMark so its
                    // width can take the waterMark3DX stretch. It is centred horizontally and
                    // flush with the bottom edge.
                    watermarkLBHTex = Resources.Load<Texture2D>(path1);
                    waterMark3DRBW = WJUtils.InstantiatePrefab("Prefabs/WaterMark3D", camera.gameObject, true);
                    (waterMark3DRBW.GetComponent<MeshRenderer>()).material.mainTexture = watermarkLBHTex;
                    waterMark3DRBW.transform.localScale = new Vector3(watermarkLBHTex.width * nguiPixel2local * waterMark3DX,
                        watermarkLBHTex.height * nguiPixel2local,
                        1);
                    waterMark3DRBW.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width / 2,
                            WJUtils.Ngui2Pixel(watermarkLBHTex.height) * 0.5f,
                            waterMarkZ));

                    // 右上角标
                    GameObject waterMarkRT;
                    Texture2D watermarkRTTex;
                    string path2 = "Entities/PhotoScenes/Texture/mark01_01";
                    LoadWaterMark(camera, nguiPixel2local, out waterMarkRT, out watermarkRTTex, path2);

                    waterMarkRT.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkRTTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkRTTex.height) * 0.5f,
                            waterMarkZ));
                    // Same mark01_01 texture as the first corner, placed flush top-right and
                    // turned 180 degrees about the world y axis.
                    waterMarkRT.transform.rotation = Quaternion.Euler(0, 180, 0);

                    // texture
                    Texture2D captureTexture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    // destroy
                    DestroyWaterMark(waterLT, watermarkLTTex);
                    DestroyWaterMark(waterMark3DRBW, watermarkLBHTex);
                    DestroyWaterMark(waterMarkRT, watermarkRTTex);
                    return captureTexture;
                }
            // 灰色上下各有一块角标
            case 2:
                {
                    // 左下角标 
                    GameObject waterMarkLT;
                    Texture2D watermarkLTTex;
                    // Template 2 pairs two unrotated textures at opposite corners: mark02_01 flush
                    // top-left and mark02_02 flush bottom-right.
                    string path = "Entities/PhotoScenes/Texture/mark02_01";
                    LoadWaterMark(camera, nguiPixel2local, out waterMarkLT, out watermarkLTTex, path);
                    waterMarkLT.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            WJUtils.Ngui2Pixel(watermarkLTTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkLTTex.height) * 0.5f,
                            waterMarkZ));

                    // 右上角标
                    GameObject waterMarkRB;
                    Texture2D watermarkRBTex;
                    string path1 = "Entities/PhotoScenes/Texture/mark02_02";
                    LoadWaterMark(camera, nguiPixel2local, out waterMarkRB, out watermarkRBTex, path1);
                    waterMarkRB.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkRBTex.width) * 0.5f,
                            WJUtils.Ngui2Pixel(watermarkRBTex.height) * 0.5f,
                            waterMarkZ));

                    // texture
                    Texture2D captureTexture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    // destroy
                    DestroyWaterMark(waterMarkLT, watermarkLTTex);
                    DestroyWaterMark(waterMarkRB, watermarkRBTex);
                    return captureTexture;
                }
            case 3:
                {
                    GameObject waterMark3D;//以摄像机为父的
                    Texture2D watermarkTex;
                    string path = "Entities/PhotoScenes/Texture/mark03";
                    watermarkTex = Resources.Load<Texture2D>(path);
                    waterMark3D = WJUtils.InstantiatePrefab("Prefabs/WaterMark3D", camera.gameObject, true);
                    waterMark3D.name = waterMark3D.ToString();
                    (waterMark3D.GetComponent<MeshRenderer>()).material.mainTexture = watermarkTex;
                    // The full-frame mark03 is stretched on both axes, by waterMark3DX
                    // horizontally and a fixed 1.484 vertically. It is then centred on the screen
                    // and nudged by a small world-space offset.
                    waterMark3D.transform.localScale = new Vector3(watermarkTex.width * nguiPixel2local * waterMark3DX,
                        watermarkTex.height * nguiPixel2local * 1.484f,
                        1);
                    waterMark3D.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, waterMarkZ)) + new Vector3(0.00300f, -0.001f, 0);

                    // The capture is taken while the quad is still in place and the quad is
                    // destroyed only afterwards, so the returned texture includes the watermark.
                    Texture2D texture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    DestroyWaterMark(waterMark3D, watermarkTex);

                    return texture;
                }
            case 4:
                {
                    Texture2D watermarkTex;
                    GameObject waterMark3D;
                    string path1 = "Entities/PhotoScenes/Texture/mark04_02";
                    watermarkTex = Resources.Load<Texture2D>(path1);
                    waterMark3D = WJUtils.InstantiatePrefab("Prefabs/WaterMark3D", camera.gameObject, true);
                    waterMark3D.name = waterMark3D.ToString();
                    (waterMark3D.GetComponent<MeshRenderer>()).material.mainTexture = watermarkTex;
                    // Both strips of template 4 get the waterMark3DX width stretch and a fixed
                    // 1.3368 height stretch. mark04_02 sits flush with the top edge and mark04_03
                    // with the bottom edge.
                    waterMark3D.transform.localScale = new Vector3(watermarkTex.width * nguiPixel2local * waterMark3DX,
                        watermarkTex.height * nguiPixel2local * 1.3368f,
                        1);
                    waterMark3D.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(Screen.width / 2,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkTex.height) * .5f,
                            waterMarkZ));
                    Texture2D texture = WJUtils.CaptureScreen(isTransparent, cullingMask);

                    Texture2D watermarkTex1;
                    GameObject waterMark3D1;
                    string path2 = "Entities/PhotoScenes/Texture/mark04_03";
                    watermarkTex1 = Resources.Load<Texture2D>(path2);
                    waterMark3D1 = WJUtils.InstantiatePrefab("Prefabs/WaterMark3D", camera.gameObject, true);
                    waterMark3D1.name = waterMark3D1.ToString();
                    (waterMark3D1.GetComponent<MeshRenderer>()).material.mainTexture = watermarkTex1;
                    waterMark3D1.transform.localScale = new Vector3(watermarkTex1.width * nguiPixel2local * waterMark3DX,
                        watermarkTex1.height * nguiPixel2local * 1.3368f,
                        1);
                    waterMark3D1.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(Screen.width / 2,
                            WJUtils.Ngui2Pixel(watermarkTex1.height) * 0.5f,
                            waterMarkZ));
                    // The returned texture is this second capture, taken with both strips present.
                    // Both quads are destroyed after it.
                    texture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    DestroyWaterMark(waterMark3D, watermarkTex);
                    DestroyWaterMark(waterMark3D1, watermarkTex1);
                    return texture;
                }
            case 5:
                {
                    GameObject waterMark3DCC; //以摄像机为父的
                    Texture2D watermarkTex;
                    string path = "Entities/PhotoScenes/Texture/mark05_01";
                    // Template 5 is a single mark05_01 quad flush in the bottom-left corner, with
                    // no aspect stretch.
                    LoadWaterMark(camera, nguiPixel2local, out waterMark3DCC, out watermarkTex, path);
                    waterMark3DCC.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(WJUtils.Ngui2Pixel(watermarkTex.width) * .5f, WJUtils.Ngui2Pixel(watermarkTex.height) * .5f, waterMarkZ));

                    Texture2D texture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    DestroyWaterMark(waterMark3DCC, watermarkTex);

                    return texture;
                }
            case 6:
                {
                    // 左下角标
                    GameObject watermarkLBH; //以摄像机为父的
                    // Template 6 uses two textures twice each. mark06_01 sits flush top-left and
                    // again bottom-right. mark06_02 sits flush top-right and again bottom-left.
                    // Both bottom copies are turned 180 degrees about the world z axis.
                    Texture2D watermarkLBHTex;
                    string path = "Entities/PhotoScenes/Texture/mark06_01";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkLBH, out watermarkLBHTex, path);
                    // 左下
                    watermarkLBH.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            WJUtils.Ngui2Pixel(watermarkLBHTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkLBHTex.height) * 0.5f,
                            waterMarkZ));

                    // 右下
                    GameObject watermarkRTI;
                    Texture2D watermarkRTITex;
                    string path5 = "Entities/PhotoScenes/Texture/mark06_02";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkRTI, out watermarkRTITex, path5);
                    watermarkRTI.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkRTITex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkRTITex.height) * 0.5f,
                            waterMarkZ));

                    // 右上
                    GameObject watermarkLTI;//以摄像机为父的
                    // Holds the textures of the two rotated bottom copies so each can be unloaded
                    // after the capture. Each Resources.Load in this case is paired with one
                    // UnloadAsset call.
                    Texture2D[] watermarkLTITex = new Texture2D[2];
                    string path6 = "Entities/PhotoScenes/Texture/mark06_01";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkLTI, out watermarkLTITex[0], path6);
                    watermarkLTI.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkLTITex[0].width) * 0.5f,
                            WJUtils.Ngui2Pixel(watermarkLTITex[0].height) * 0.5f,
                            waterMarkZ));
                    watermarkLTI.transform.rotation = Quaternion.Euler(0, 0, 180);

                    //左上
                    GameObject watermarkRTITI;//以摄像机为父的
                    string path7 = "Entities/PhotoScenes/Texture/mark06_02";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkRTITI, out watermarkLTITex[1], path7);
                    watermarkRTITI.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            WJUtils.Ngui2Pixel(watermarkLTITex[1].width) * 0.5f,
                            WJUtils.Ngui2Pixel(watermarkLTITex[1].height) * 0.5f,
                            waterMarkZ));
                    watermarkRTITI.transform.rotation = Quaternion.Euler(0, 0, 180);

                    Texture2D texture = WJUtils.CaptureScreen(isTransparent, cullingMask);

                    DestroyWaterMark(watermarkLTI, watermarkLTITex[0]);
                    DestroyWaterMark(watermarkRTITI, watermarkLTITex[1]);
                    DestroyWaterMark(watermarkLBH, watermarkLBHTex);
                    DestroyWaterMark(watermarkRTI, watermarkRTITex);
                    return texture;
                }
            case 7:
                {
                    // 左下
                    GameObject watermarkLBH; //以摄像机为父的
                    // Template 7 has template 6's corner layout: mark07_01 at top-left and
                    // bottom-right, mark07_02 at top-right and bottom-left. Its bottom-right copy
                    // is turned 180 degrees about z, but the bottom-left copy is turned about y.
                    Texture2D watermarkLBHTex;
                    string path = "Entities/PhotoScenes/Texture/mark07_01";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkLBH, out watermarkLBHTex, path);
                    watermarkLBH.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            WJUtils.Ngui2Pixel(watermarkLBHTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkLBHTex.height) * 0.5f,
                            waterMarkZ));

                    // 右下
                    GameObject watermarkRBH;
                    Texture2D watermarkRBHTex;
                    string path2 = "Entities/PhotoScenes/Texture/mark07_02";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkRBH, out watermarkRBHTex, path2);
                    watermarkRBH.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkRBHTex.width) * 0.5f,
                            Screen.height - WJUtils.Ngui2Pixel(watermarkRBHTex.height) * 0.5f,
                            waterMarkZ));

                    // 右上
                    GameObject watermarkRTI;//以摄像机为父的
                    Texture2D watermarkRTITex;
                    string path3 = "Entities/PhotoScenes/Texture/mark07_01";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkRTI, out watermarkRTITex, path3);
                    watermarkRTI.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            Screen.width - WJUtils.Ngui2Pixel(watermarkRTITex.width) * 0.5f,
                            WJUtils.Ngui2Pixel(watermarkRTITex.height) * 0.5f,
                            waterMarkZ));
                    watermarkRTI.transform.rotation = Quaternion.Euler(0, 0, 180);
                    // 左上
                    GameObject watermarkLTH;//以摄像机为父的
                    Texture2D watermarkLTHTex;
                    string path4 = "Entities/PhotoScenes/Texture/mark07_02";
                    LoadWaterMark(camera, nguiPixel2local, out watermarkLTH, out watermarkLTHTex, path4);
                    watermarkLTH.transform.position =
                        camera.ScreenToWorldPoint(new Vector3(
                            WJUtils.Ngui2Pixel(watermarkLTHTex.width) * 0.5f,
                            WJUtils.Ngui2Pixel(watermarkLTHTex.height) * 0.5f,
                            waterMarkZ));
                    watermarkLTH.transform.rotation = Quaternion.Euler(0, 180, 0);

                    Texture2D texture = WJUtils.CaptureScreen(isTransparent, cullingMask);
                    DestroyWaterMark(watermarkRTI, watermarkRTITex);
                    DestroyWaterMark(watermarkLTH, watermarkLTHTex);
                    DestroyWaterMark(watermarkLBH, watermarkLBHTex);
                    DestroyWaterMark(watermarkRBH, watermarkRBHTex);
                    return texture;
                }
            // Any other template number leaves the scene untouched and gives the caller no capture
            // at all.
            default:
                return null;
        }
    }

    /// <summary>
    /// Unloads the texture asset and then destroys the quad. Unity's Destroy removes the object
    /// only after the current frame's update, which is why each case captures before calling this.
    /// </summary>
    static void DestroyWaterMark(GameObject waterMark3D, Texture2D waterMarkTex)
    {
        Resources.UnloadAsset(waterMarkTex);
        Destroy(waterMark3D);
    }

    /// <summary>
    /// Shared setup for corner quads. It loads the texture from Resources, instantiates
    /// Prefabs/WaterMark3D with the camera object as the parent argument, and assigns the texture
    /// to the renderer's material, which Unity turns into a per-renderer copy on first access. The
    /// caller positions the quad afterwards. A missing resource gives a null texture, and the scale
    /// line then throws.
    /// </summary>
    static void LoadWaterMark(Camera camera,
        float nguiPixel2local,
        out GameObject waterMark3D,
        out Texture2D waterMarkTex,
        string path)
    {
        waterMarkTex = Resources.Load<Texture2D>(path);
        waterMark3D = WJUtils.InstantiatePrefab("Prefabs/WaterMark3D", camera.gameObject, true);
        (waterMark3D.GetComponent<MeshRenderer>()).material.mainTexture = waterMarkTex;
        // Width and height scale in proportion to the texture's pixel size through the
        // one-NGUI-pixel length, so a 256x128 texture gets an x scale twice its y scale.
        waterMark3D.transform.localScale = new Vector3(waterMarkTex.width * nguiPixel2local, waterMarkTex.height * nguiPixel2local, 1);
    }

}
