// Stand-in for the device's LogFont and LogFontQuality (Microsoft.WindowsCE.Forms): the
// description of a font that Font.FromLogFont takes, with the members 003 sets.
namespace Microsoft.WindowsCE.Forms
{
    public class LogFont
    {
        /// <summary>Height of the font's cell in pixels.</summary>
        public int Height;
        public LogFontQuality Quality;
        public string FaceName;
    }

    public enum LogFontQuality
    {
        /// <summary>Characters smoothed on the LCD's colour stripes.</summary>
        ClearType = 5,
    }
}
