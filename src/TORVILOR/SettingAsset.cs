namespace TORVILOR
{
    /// <summary>
    /// The app's settings asset: the language the app is built for (English unless set).
    /// </summary>
    public class SettingAsset
    {
        public enum LanguageType
        {
            English,
            Chinese
        }

        public LanguageType Language = LanguageType.English;
    }
}
