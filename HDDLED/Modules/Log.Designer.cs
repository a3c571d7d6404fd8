namespace HDDLED
{
    partial class Log
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Log));
            this.log_information = new System.Windows.Forms.RichTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.changelog_label = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // log_information
            // 
            resources.ApplyResources(this.log_information, "log_information");
            this.log_information.AutoWordSelection = true;
            this.log_information.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.log_information.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.log_information.Cursor = System.Windows.Forms.Cursors.Default;
            this.log_information.ForeColor = System.Drawing.Color.White;
            this.log_information.Name = "log_information";
            this.log_information.ReadOnly = true;
            this.log_information.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.okButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.okButton.MouseEnter += new System.EventHandler(this.OkButton_MouseEnter);
            this.okButton.MouseLeave += new System.EventHandler(this.OkButton_MouseLeave);
            // 
            // changelog_label
            // 
            resources.ApplyResources(this.changelog_label, "changelog_label");
            this.changelog_label.BackColor = System.Drawing.Color.Transparent;
            this.changelog_label.ForeColor = System.Drawing.Color.White;
            this.changelog_label.Name = "changelog_label";
            this.changelog_label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Log_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // Log
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::HDDLED.Properties.Resources.whatsnewbg_dark;
            this.Controls.Add(this.changelog_label);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.log_information);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Log";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Log_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox log_information;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label changelog_label;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    }
}
