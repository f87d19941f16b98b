namespace ZalsaRix.Forms
{
    partial class FormInputBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZalsaRix.Controls.SuperButton buttonOK;
        private ZalsaRix.Controls.SuperButton buttonCancel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TextBox textBoxInput;
        private ZalsaRix.Controls.BorderLine borderLine1;
    }
}
