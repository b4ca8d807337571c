/*
 * Keeps player progress in Unity PlayerPrefs: the selected role, per-role dress and hands choices,
 * guide and first-time flags, reward and collected heart counts, NEW-tag flags and saved photo and
 * video counters. GameLevel, SceneIndex and currentVideoIndex are static fields held only in
 * memory and are never written to PlayerPrefs. Most setters call PlayerPrefs.Save right after
 * writing. FirstTime, PhotoIndex, VideoIndex and the Clear methods do not, so their changes reach
 * storage only when PlayerPrefs is saved later.
 */
using UnityEngine;

/**
 * @brief 游戏进度数据管理器
 */
public class GameProgressData : Singleton<GameProgressData> {
    #region 游戏机制相关
    /// <summary>
    /// PlayerPrefs key for the selected role; like the dress keys, it is wrapped in brackets.
    /// </summary>
    private const string s_datakey_select_role_key = "[select_role_key]";

    /// <summary>
    /// 当前级别
    /// </summary>
    public static int GameLevel;

    #endregion

    #region public 属性数据
    /// <summary>
    /// 截图保存时保存的场景对应的编号
    /// </summary>
    public static int SceneIndex = 10;

    /// <summary>
    /// 表示当前的视频索引
    /// </summary>
    public static int currentVideoIndex = -1;

    #endregion

    #region 分开存储值
    /// <summary>
    /// Returns true only when the stored value is exactly 1; a missing key reads as 0, which gives
    /// false.
    /// </summary>
    public bool HasEditorModeGuideDone() {
        return (PlayerPrefs.GetInt("EditorModeGuideDone", 0) == 1);
    }

    public void EditorModeGuideDone() {
        PlayerPrefs.SetInt("EditorModeGuideDone", 1);
        PlayerPrefs.Save();
    }
    #endregion

    #region 存储数据
    /// <summary>
    /// Each assignment writes the key and saves it at once.
    /// </summary>
    public string SelectRoleKey {
        get {
            return GetSelectRoleKey();
        }
        set {
            SaveSelectRoleKey(value);
        }
    } 
    /// <summary>
    /// 获取选中角色键值
    /// </summary>
    /// <returns></returns>
    protected string GetSelectRoleKey() {
        // When no role has been stored, this returns "1001".
        return PlayerPrefs.GetString(s_datakey_select_role_key, "1001");
    }

    /// <summary>
    /// 存储选中角色键值
    /// </summary>
    /// <param name="selectRoleKey">选中角色键值</param>
    protected void SaveSelectRoleKey(string selectRoleKey) {
        PlayerPrefs.SetString(s_datakey_select_role_key, selectRoleKey);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 拼装Dress键值
    /// </summary>
    /// <param name="roleKey"></param>
    /// <param name="dressType"></param>
    /// <returns></returns>
    protected string ConnectDressKey(string roleKey, string dressType) {
        // For example, roleKey "1001" and dressType "Hat" give "[Role1001_DressHat]".
        return "[Role" + roleKey + "_Dress" + dressType + "]";
    }

    /// <summary>
    /// 查询当前角色当前部位服装
    /// </summary>
    /// <param name="roleKey"></param>
    /// <param name="dressType"></param>
    /// <returns></returns>
    public string QueryDress(string roleKey, string dressType) {
        // Returns an empty string when nothing is stored for this role and part.
        return PlayerPrefs.GetString(ConnectDressKey(roleKey, dressType), string.Empty);
    }

    /// <summary>
    /// 设置当前角色当前部位服装
    /// </summary>
    /// <param name="roleKey"></param>
    /// <param name="dressType"></param>
    /// <param name="dressKey"></param>
    public void SetDress(string roleKey, string dressType, string dressKey) {
        PlayerPrefs.SetString(ConnectDressKey(roleKey, dressType), dressKey);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 清除当前角色当前部位服装
    /// </summary>
    /// <param name="roleKey"></param>
    /// <param name="dressType"></param>
    public void ClearDress(string roleKey, string dressType) {
        // Unlike SetDress, this deletes the key without calling PlayerPrefs.Save.
        PlayerPrefs.DeleteKey(ConnectDressKey(roleKey, dressType));
    }

    /// <summary>
    /// Hands
    /// </summary>
    /// <param name="roleKey"></param>
    /// <param name="dressType"></param>
    /// <returns></returns>
    protected string ConnectHandsKey(string roleKey, string dressType) {
        // Uses the same scheme with "_Hands", so "1001" and "Left" give "[Role1001_HandsLeft]".
        // This keeps hands entries apart from dress entries for the same part.
        return "[Role" + roleKey + "_Hands" + dressType + "]";
    }

    public string QueryHands(string roleKey, string dressType) {
        return PlayerPrefs.GetString(ConnectHandsKey(roleKey, dressType), string.Empty);
    }

    public void SetHands(string roleKey, string dressType, string dressKey) {
        PlayerPrefs.SetString(ConnectHandsKey(roleKey, dressType), dressKey);
        PlayerPrefs.Save();
    }

    public void ClearHands(string roleKey, string dressType) {
        PlayerPrefs.DeleteKey(ConnectHandsKey(roleKey, dressType));
    }

    //是否第一次进入游戏
    public static int FirstTime {
        get {
            // Reads as 1 until something sets it; the setter does not save.
            return PlayerPrefs.GetInt("FirstTime", 1);
        }
        set {
            PlayerPrefs.SetInt("FirstTime", value);
        }
    }

    // 获取乐心值(仅用于奖励)
    public int GetRewardHeart() {
        return PlayerPrefs.GetInt("RewardHeart", 0);
    }
    // 保存奖励乐心值
    public void SaveRewardHeart(int value) {
        PlayerPrefs.SetInt("RewardHeart", value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Adds changeValue to the stored count. A negative sum writes nothing and returns false: 2
    /// plus -3 gives -1, so the store stays at 2. There is no upper bound here.
    /// </summary>
    public bool ChangeRewardHeart(int changeValue) {
        bool result = true;
        int rewardHeart = GetRewardHeart() + changeValue;
        if (rewardHeart < 0) {
            result = false;
        }
        else {
            PlayerPrefs.SetInt("RewardHeart", rewardHeart);
            PlayerPrefs.Save();
        }

        return result;
    }

    // 获取乐心值(用来收集捡到的心)
    public int GetCollectHeart() {
        return PlayerPrefs.GetInt("CollectHeart", 0);
    }
    // 保存乐心值
    public void SaveCollectHeart(int value) {
        PlayerPrefs.SetInt("CollectHeart", value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Works like ChangeRewardHeart but caps the result at 3 and still returns true when it does: 2
    /// plus 5 is stored as 3. SaveCollectHeart writes its value without this cap.
    /// </summary>
    public bool ChangeCollectHeart(int changeValue) {
        bool result = true;
        int collectHeart = GetCollectHeart() + changeValue;
        if (collectHeart < 0) {
            result = false;
        }
        else {
            //心最多三个
            if (collectHeart > 3) collectHeart = 3;
            PlayerPrefs.SetInt("CollectHeart", collectHeart);
            PlayerPrefs.Save();
        }

        return result;
    }

    //NEW标签
    public bool IsNewDress(string dressKey) {
        // A dressKey that was never marked counts as new because the default is 1; any nonzero
        // value counts as new.
        return (PlayerPrefs.GetInt("IsNewDress_" + dressKey, 1) != 0);
    }
    public void SetIsNewDress(string dressKey, bool isNew) {
        PlayerPrefs.SetInt("IsNewDress_" + dressKey, (isNew) ? 1 : 0);
        PlayerPrefs.Save();
    }

    #endregion

    #region Dress & Photo & Video

    #region Photo
    /// <summary>
    /// PhotoName and VideoName return the same strings that PhotoIndex and VideoIndex use as
    /// PlayerPrefs keys.
    /// </summary>
    public string PhotoName {
        get { return "SavedPhoto"; }
    }
    public static string VideoName {
        get { return "SavedVideo"; }
    }
    public static string DressName {
        get { return "SavedDress"; }
    }
    public static string PhotoData {
        get { return "Data"; } 
    }

    /// <summary>
    /// Stored under "SavedPhoto" and 0 when unset; the setter does not save.
    /// </summary>
    public static int PhotoIndex {
        get {
            return PlayerPrefs.GetInt("SavedPhoto", 0);
        }
        set {
            PlayerPrefs.SetInt("SavedPhoto", value);
        }
    }
    #endregion

    #region Video
    //保存视频个数
    public static int VideoIndex {
        get {
            return PlayerPrefs.GetInt("SavedVideo", 0);
        }
        set {
            PlayerPrefs.SetInt("SavedVideo", value);
        }
    }

    //表示当前的视频索引
    public static int CurrentVideoIndex {
        // Reads and writes only the static currentVideoIndex field, which starts at -1 and is not
        // persisted.
        get {
            return currentVideoIndex;
        }
        set {
            currentVideoIndex = value;
        }
    }
    #endregion
    #endregion
}
