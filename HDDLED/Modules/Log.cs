/*
 * Shows a borderless, always-on-top window containing a change log read from an RTF file embedded
 * in the assembly. The constructor builds the controls, then StartForm loads the text, colours it
 * for the theme saved in settings, and attaches a themed copy menu. The form has no title bar, so
 * a left mouse-down on the form or on its label hands the drag to Windows through ReleaseCapture
 * and SendMessage. Each mouse-wheel event over the text is turned into a one-line scroll message.
 * The OK button closes the form and switches between two reds on hover.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HDDLED.Properties;
using System.Drawing;

namespace HDDLED
{
    public partial class Log : Form
    {

        #region Value Buffer
        #region Static Member

        //Window message way to move form
        public const int WM_NCLBUTTONDOWN = 161;

        /// <summary>
        /// Sent as wParam with WM_NCLBUTTONDOWN, this makes Windows treat the click as if it were
        /// on a title bar, so the borderless form can be dragged.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        //Disable caret focus on load
        [DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The wheel handler sends this message to the text box with SB_LINEDOWN or SB_LINEUP as
        /// wParam, which scrolls by one line.
        /// </summary>
        private uint WM_VSCROLL = 0x115;

        // Contants for SendMessage() wParam parameter
        private const uint SB_LINEUP = 0;

        private const uint SB_LINEDOWN = 1;

        private const uint SB_PAGEUP = 2;

        private const uint SB_PAGEDOWN = 3;

        private const uint SB_TOP = 6;

        private const uint SB_BOTTOM = 7;

        private const uint SB_ENDSCROLL = 8;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        #endregion
        #endregion

        public Log()
        {
            // InitializeComponent must run first because StartForm uses the controls it creates.
            InitializeComponent();
            StartForm();
        }

        public void StartForm()
        {
            //Get Local Resource
            var reader = Assembly.GetExecutingAssembly().GetManifestResourceStream("HDDLED.change.log.rtf");
            log_information.GotFocus += TextBoxGotFocus;
            log_information.MouseWheel += Log_information_MouseWheel;
            log_information.Text = "";
            // The manifest name is built from the default namespace and the embedded file's path,
            // so renaming or moving the file changes the string used above.
            log_information.LoadFile(reader, RichTextBoxStreamType.RichText);
            //Set Textbox Properties
            log_information.SelectAll();

            //Set Theme
            if (Settings.Default.theme == "Dark" || Settings.Default.theme == "Black")
            {
                // SelectionColor acts on the SelectAll selection, so every loaded character
                // becomes near-white over the designer's dark background, overriding colours
                // stored in the RTF.
                log_information.SelectionColor = Color.FromArgb(249, 249, 249);
               
            }
            else if (Settings.Default.theme == "Light" || Settings.Default.theme == "White")
            {
                // The light branch sets no SelectionColor. It swaps the background image and gives
                // the label and box dark text on a light background.
                BackgroundImage = Properties.Resources.whatsnewbg_light;
                changelog_label.ForeColor = Color.FromArgb(27, 27, 29);
                log_information.ForeColor = Color.FromArgb(27, 27, 29);
                log_information.BackColor = Color.FromArgb(249, 249, 249);
                
           
            }
            else
            {
                // Any theme name other than the four checked above gets the same near-white text
                // as Dark.
                log_information.SelectionColor = Color.FromArgb(249, 249, 249);
            }

            //deselect all text after we set as colors selected it all.
            log_information.DeselectAll();
            //Context menu

            contextMenuStrip1.BackColor = Color.FromArgb(27, 27, 29);
            contextMenuStrip1.ForeColor = Color.FromArgb(249, 249, 249);
            contextMenuStrip1.Font = new Font("Blizzard", 8.25f);
            // MyRenderer draws menu highlights and borders in the same red as the OK button.
            contextMenuStrip1.Renderer = new MyRenderer();
            log_information.ContextMenuStrip = contextMenuStrip1;
            var ok = new ToolTip();
            ok.SetToolTip(okButton, "Close this window.");

        }

        //Remove the caret/cursor flashing in display.
        private void TextBoxGotFocus(object sender, EventArgs args)
        {
            // Runs on each GotFocus so no caret blinks in the read-only text.
            HideCaret(this.Handle);
        }

        /// <summary>
        /// Move the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Log_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture taken on mouse-down lets the window manager take
                // over the drag started by the message below.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }



        private void OkButton_MouseEnter(object sender, EventArgs e)
        {
            // Sets a darker red while the mouse is over the button. All four colours are set so
            // the flat button shows no other tint on its border or when pressed.
            okButton.BackColor = Color.FromArgb(117, 39, 39);
            okButton.FlatAppearance.BorderColor = Color.FromArgb(117, 39, 39);
            okButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(117, 39, 39);
            okButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(117, 39, 39);
        }

        private void OkButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the base red set in the designer.
            okButton.BackColor = Color.FromArgb(153, 51, 51);
            okButton.FlatAppearance.BorderColor = Color.FromArgb(153, 51, 51);
            okButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(153, 51, 51);
            okButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(153, 51, 51);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Copy Unicode format
            if (log_information.SelectedText.Length > 0)
                Clipboard.SetText(log_information.SelectedText, TextDataFormat.UnicodeText);
        }

        private void Log_information_MouseWheel(object sender, MouseEventArgs e)
        {
            //Scroll the textbox
            if (e.Delta < 0)
            {
                SendMessage(log_information.Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, IntPtr.Zero);
            }
            else
            {
                SendMessage(log_information.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, IntPtr.Zero);
            }
        }
    }
}
