using System.Globalization;

namespace Jalvevan
{
    /// <summary>
    /// Settings that hold for the whole app.
    /// </summary>
    public class GlobalConfiguration
    {
        /// <summary>
        /// Numbers in reports are written with this culture, whatever the user's locale.
        /// </summary>
        public static readonly CultureInfo REPORT_CULTURE_INFO = CultureInfo.InvariantCulture;
    }
}
