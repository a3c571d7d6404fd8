using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using HDDLED.Properties;
using Xunit;

namespace HDDLED.Tests
{
    // Needs an X display: run under xvfb-run, as the README says.
    public class LogTests
    {
        /// <summary>
        /// Looks among the form's direct children only, and a missing name gives null.
        /// </summary>
        private static T Control<T>(Log log, string name) where T : Control => (T)log.Controls[name];

        [Fact]
        public void LoadsTheChangelog()
        {
            using (var log = new Log())
                Assert.Contains("Atlas Smart Hard Drive", Control<RichTextBox>(log, "log_information").Text);
        }

        [Theory]
        [InlineData("Light", 249, 27)]
        [InlineData("Dark", 11, 255)]
        public void ThemeSetsBackgroundAndColours(string theme, int background, int label)
        {
            // Settings.Default is shared, so this theme stays set for later tests in the same
            // process.
            Settings.Default["theme"] = theme;
            using (var log = new Log())
            {
                log.Show();
                // StartForm sets no image for Dark, so that case checks the designer's image.
                Assert.Equal(background, ((Bitmap)log.BackgroundImage).GetPixel(0, 0).R);
                Assert.Equal(label, Control<Label>(log, "changelog_label").ForeColor.R);
                var text = Control<RichTextBox>(log, "log_information");
                text.Select(0, 1);
                // Light expects dark text, and Dark expects light text.
                Assert.Equal(theme == "Light", text.SelectionColor.GetBrightness() < 0.5);
            }
        }

        [Fact]
        public void DraggingScrollingAndCopyingNothingRaiseNoError()
        {
            using (var log = new Log())
            {
                log.Show();
                var click = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, -120);
                foreach (string handler in new[] { "Log_MouseDown", "Log_information_MouseWheel", "CopyToolStripMenuItem_Click" })
                    typeof(Log).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(log, new object[] { log, click });
            }
        }

        [Fact]
        public void OkCloses()
        {
            var log = new Log();
            log.Show();
            Control<Button>(log, "okButton").PerformClick();
            // Close on a form shown with Show disposes it.
            Assert.True(log.IsDisposed);
        }
    }
}
