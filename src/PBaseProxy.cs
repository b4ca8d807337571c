using UnityEngine;

/// <summary>
/// Helper attached to a PBase by AddProxy; gets the host's awake, start and loaded notifications
/// after the host's own hooks.
/// </summary>
public abstract class PBaseProxy : MonoBehaviour
{
	/// <summary>
	/// Gets or sets the host.
	/// </summary>
	/// <value>The host.</value>
	public PBase Host { get; set; }

    /// <summary>
    /// 在该位置实现你的逻辑(但最好确保不憾在PBase的Awake()中的逻辑带来的影响).
    /// </summary>
	public virtual void OnNotifySuperAwake() {}

    /// <summary>
    ///在该位置实现你的逻辑.
    /// </summary>
	public virtual void OnNotifySuperStart() {}
	
	/// <summary>
	/// 在该位置实现你需要的逻辑
	/// </summary>
	public virtual void OnNotifyLoaded() {}
}
