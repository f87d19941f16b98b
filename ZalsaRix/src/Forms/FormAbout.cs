using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRix.Controls;

namespace ZalsaRix.Forms
{
    /// <summary>
    /// Represents a <see cref="FormAbout"/> that shows a program's name, version, copyright and license.
    /// </summary>
    public partial class FormAbout : System.Windows.Forms.Form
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
            this.buttonOK = new ZalsaRix.Controls.SuperButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.borderLine1 = new ZalsaRix.Controls.BorderLine();
            this.labelLicense = new System.Windows.Forms.Label();
            this.labelLicenseAddress = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(281, 176);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.pictureBoxImage);
            this.panelHeader.Controls.Add(this.labelName);
            this.panelHeader.Controls.Add(this.labelCopyright);
            this.panelHeader.Controls.Add(this.borderLine1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(374, 94);
            this.panelHeader.TabIndex = 1;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabStop = false;
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.labelName.Location = new System.Drawing.Point(72, 14);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(290, 24);
            this.labelName.TabIndex = 0;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopyright.Location = new System.Drawing.Point(72, 48);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(290, 18);
            this.labelCopyright.TabIndex = 1;
            // 
            // borderLine1
            // 
            this.borderLine1.BorderLinePolarity = ZalsaRix.Controls.BorderLine.LinePolarity.Horizontal;
            this.borderLine1.BorderLineType = ZalsaRix.Controls.BorderLine.LineType.Modern;
            this.borderLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderLine1.Location = new System.Drawing.Point(0, 92);
            this.borderLine1.Name = "borderLine1";
            this.borderLine1.Size = new System.Drawing.Size(374, 2);
            this.borderLine1.TabIndex = 4;
            this.borderLine1.TabStop = false;
            // 
            // labelLicense
            // 
            this.labelLicense.Location = new System.Drawing.Point(12, 104);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(350, 18);
            this.labelLicense.TabIndex = 2;
            // 
            // labelLicenseAddress
            // 
            this.labelLicenseAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.labelLicenseAddress.Location = new System.Drawing.Point(12, 124);
            this.labelLicenseAddress.Name = "labelLicenseAddress";
            this.labelLicenseAddress.Size = new System.Drawing.Size(350, 18);
            this.labelLicenseAddress.TabIndex = 3;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 148);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(350, 18);
            this.labelInfo.TabIndex = 4;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(374, 210);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.labelLicenseAddress);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormAbout"/> class.
        /// </summary>
        /// <param name="name">The program name.</param>
        /// <param name="version">The version.</param>
        /// <param name="year">The copyright year.</param>
        /// <param name="image">The program image.</param>
        /// <param name="license">The license as <see cref="ZalsaRixLicense"/>.</param>
        /// <param name="info">The information line.</param>
        public FormAbout(string name, string version, string year, Bitmap image, ZalsaRixLicense license, string info)
        {
            this.InitializeComponent();

            this.Text = "About " + name;
            // The image is drawn zoomed into the 48 by 48 box, keeping its aspect ratio.
            this.pictureBoxImage.Image = image;
            // A name "Editor" and version "1.2" give "Editor 1.2" here, while the window title
            // carries the name alone.
            this.labelName.Text = name + " " + version;
            this.labelCopyright.Text = "Copyright © " + year;
            // The enum value's name is shown as is, with " License" appended.
            this.labelLicense.Text = license.ToString() + " License";
            this.labelLicenseAddress.Text = ZalsaRixInternet.GetZalsaRixLicensesAddress(license);
            this.labelInfo.Text = info;
        }

        #region " Methods "

        /// <summary>
        /// Show the about dialog of a program.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="name">The program name.</param>
        /// <param name="version">The version.</param>
        /// <param name="year">The copyright year.</param>
        /// <param name="image">The program image.</param>
        /// <param name="license">The license as <see cref="ZalsaRixLicense"/>.</param>
        /// <param name="info">The information line.</param>
        public static void Show(IWin32Window windowOwner, string name, string version, string year, Bitmap image, ZalsaRixLicense license, string info)
        {
            FormAbout form = new FormAbout(name, version, year, image, license, info);
            form.ShowDialog(windowOwner);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            form.Dispose();
        }

        #endregion
    }
}
