/*
 * Sets AutoUpdater.NET to open a download page, hides the skip and remind-later choices, and then
 * starts a check against the feed URL stored in the application settings.
 */
using AutoUpdaterDotNET;
using HDDLED.Properties;

namespace HDDLED
{
    public class Update
    {
        public void UpdateCheck()
        {
            AutoUpdater.OpenDownloadPage = true;
            AutoUpdater.ShowSkipButton = false;
            AutoUpdater.ShowRemindLaterButton = false;
            AutoUpdater.LetUserSelectRemindLater = false;
            AutoUpdater.RemindLaterTimeSpan = RemindLaterFormat.Days;
            AutoUpdater.RemindLaterAt = 2;
            AutoUpdater.Start(Settings.Default.updateFeed);
        }
    }
}
