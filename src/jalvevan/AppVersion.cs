namespace Jalvevan
{
    /// <summary>
    /// The app's version, sent with the config request and in every result.
    /// </summary>
    public class AppVersion
    {
        public const string VERSION = "1.0";
    }
}
