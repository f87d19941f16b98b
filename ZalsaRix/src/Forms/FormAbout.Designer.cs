namespace ZalsaRix.Forms
{
    partial class FormAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZalsaRix.Controls.SuperButton buttonOK;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.Label labelLicenseAddress;
        private System.Windows.Forms.Label labelInfo;
        private ZalsaRix.Controls.BorderLine borderLine1;
    }
}
