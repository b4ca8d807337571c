/*
 * Switches scenes through an overlay scene. GotoScene records the target and loads the loading
 * scene additively. The LoadingScene object there fades in, survives the level loads, passes
 * through a blank scene, loads the target and fades out before destroying itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Holoville.HOTween;

public class LoadingScene : MonoBehaviour {

    public enum FadeType
    {
        Camera_Fade,
        Fade_01
    }

    /// <summary>
    /// Guards GotoScene: further calls are ignored until the fade-out completes.
    /// </summary>
    public static bool IsLoading = false;
    public static float FadeDuration;
    private static string sNextScene = string.Empty;
    public FadeType LoadingFadeType = FadeType.Fade_01;
    protected LoadingFade mLoadingFade;

    public static void GotoScene(string toSceneKey, string loadingSceneName = "LoadingScene", float fade_time = 0.5f) {
        if (LoadingScene.IsLoading) {
            return;
        }

        GameObject lb = GameObject.Find("_LBLibraryUnity_");
        if (lb != null) {
            lb.transform.parent = null;
        }

        // Static, because the LoadingScene instance that reads these values is created by the
        // additively loaded scene.
        LoadingScene.FadeDuration = fade_time;
        LoadingScene.sNextScene = toSceneKey;
        LoadingScene.IsLoading = true;
        Application.LoadLevelAdditive(loadingSceneName);

    }

    void Awake() {
        //使用背景黑幕过度
        if (LoadingFadeType == FadeType.Camera_Fade) {
            mLoadingFade = LoadingCameraFade.Create(gameObject);
        }
        else {
            mLoadingFade = LoadingFade01.Create(gameObject);
        }

    }

    // Use this for initialization
    void Start() {
        // Without this, loading the blank scene would destroy the overlay and the coroutine that
        // drives it.
        GameObject.DontDestroyOnLoad(gameObject);


        mLoadingFade.FadeIn(LoadingScene.FadeDuration, () => {
            StartCoroutine(LoadNextScene());
        });
    }

    private IEnumerator LoadNextScene() {
        bool isShowChartBoost = false;
        // Runs an ad on every third level: a GameLevel of 3 shows it and resets the level to 0,
        // while 0 or 4 skip it.
        if (GameProgressData.GameLevel % 3 == 0 && GameProgressData.GameLevel != 0) {
            
            Common.ShowChartBoost(true, false, WJUtils.ChartboostLocation.Default);
            GameProgressData.GameLevel = 0;

            isShowChartBoost = true;
        }

        // Loading the blank scene first unloads the previous scene before the target loads.
        yield return Application.LoadLevelAsync("LoadingBlankScene");

        yield return new WaitForSeconds(0.3f);

        yield return Application.LoadLevelAsync(sNextScene);

        mLoadingFade.FadeOut(LoadingScene.FadeDuration, () => {
            LoadingScene.IsLoading = false;
            GameObject.DestroyImmediate(this.gameObject, true);
        });
    }
}
