using System.Drawing;

namespace HDDLED.Properties
{
    internal static class Resources
    {
        internal static Bitmap whatsnewbg_dark => Load("whatsnewbg_dark");

        internal static Bitmap whatsnewbg_light => Load("whatsnewbg_light");

        /// <summary>
        /// Decodes a new Bitmap from the embedded PNG on every property read, and the caller owns
        /// it.
        /// </summary>
        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("HDDLED.Properties." + name + ".png"));
        }
    }
}
