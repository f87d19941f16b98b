using System;
using System.Windows.Forms;

namespace ZalsaRix.Forms
{
    /// <summary>
    /// Represents a <see cref="FormHelp"/> that shows a program's HTML help file.
    /// </summary>
    public partial class FormHelp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserHelp
            // 
            this.webBrowserHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserHelp.Location = new System.Drawing.Point(0, 0);
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.Size = new System.Drawing.Size(584, 462);
            this.webBrowserHelp.TabIndex = 0;
            // 
            // FormHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.webBrowserHelp);
            this.Name = "FormHelp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormHelp"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="fileName">Name of the help file.</param>
        public FormHelp(string title, string fileName)
        {
            this.InitializeComponent();

            this.Text = title;
            this.webBrowserHelp.Url = new Uri(fileName);
        }

        #region " Methods "

        /// <summary>
        /// Show a help window with the given title on an HTML file, beside its owner.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="title">The title.</param>
        /// <param name="fileName">Full path of the HTML help file.</param>
        public static void ShowHelpFile(IWin32Window windowOwner, string title, string fileName)
        {
            FormHelp form = new FormHelp(title, fileName);
            form.Show(windowOwner);
        }

        #endregion
    }
}
