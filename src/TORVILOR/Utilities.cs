/*
 * Declares one delegate type for callbacks reporting a bundle by position and total.
 */
namespace TORVILOR
{
    /// <summary>
    /// Callers may omit error, and it then defaults to null.
    /// </summary>
    public delegate void EventAssetsBundleUpdate(int index, int totalUpdate, string bundleName, string error = null);
}
