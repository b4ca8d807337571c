namespace TORVILOR
{
    /// <summary>
    /// Reads the app's SettingAsset.
    /// </summary>
    public class SettingReader : IScriptableObjectReader<SettingReader, SettingAsset>
    {
    }
}
