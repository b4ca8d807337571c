namespace TORVILOR
{
    /// <summary>
    /// Gives the one settings asset of type TAsset that TReader reads; made on first use.
    /// </summary>
    public class IScriptableObjectReader<TReader, TAsset> where TAsset : class, new()
    {
        protected static TAsset msAsset;

        public static TAsset ScriptableObject
        {
            get
            {
                if (msAsset == null) msAsset = new TAsset();
                return msAsset;
            }
        }
    }
}
