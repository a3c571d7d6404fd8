// Stand-in for the updater library AutoUpdater.NET (NuGet Autoupdater.NET.Official), which the registry here
// does not serve. It holds only what HDDLED's Update calls: Start reads the feed <item><version/><url/></item>
// and, when its version is newer than the calling assembly's and OpenDownloadPage is set, opens the url.
// The library's update dialog is not rebuilt.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public enum RemindLaterFormat { Minutes, Hours, Days }

    public static class AutoUpdater
    {
        public static bool OpenDownloadPage { get; set; }

        /// <summary>
        /// These flags are stored but unused here, while AutoUpdater.NET reads them to shape its
        /// update dialog.
        /// </summary>
        public static bool ShowSkipButton { get; set; }

        public static bool ShowRemindLaterButton { get; set; }

        public static bool LetUserSelectRemindLater { get; set; }

        public static RemindLaterFormat RemindLaterTimeSpan { get; set; }

        public static int RemindLaterAt { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string appCast)
        {
            var installed = Assembly.GetCallingAssembly().GetName().Version;
            try
            {
                var item = XElement.Load(appCast);
                string url = (string)item.Element("url");
                if (!OpenDownloadPage || new Version((string)item.Element("version")) <= installed)
                    return;
                // Mono's shell execute does not reach xdg-open, so the handler is called by name there.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + url + "\"");
                else
                    Process.Start(url);
            }
            catch (Exception)
            {
                // An unreachable or malformed feed is no update.
            }
        }
    }
}
