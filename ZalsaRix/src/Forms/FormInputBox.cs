/*
 * Shows a modal dialog that asks the user for one line of text and hands it back as a string. The
 * GetValue overloads build the form, show it over the given owner and read Value only when the
 * dialog ends with OK. The OK handler checks the text against the allowEmpty flag before it lets
 * the dialog close. The Cancel button carries DialogResult.Cancel and is also the CancelButton, so
 * Escape ends the dialog the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRix.Controls;

namespace ZalsaRix.Forms
{
    /// <summary>
    /// Represents a <see cref="FormInputBox"/> that provide you with a simple way to get a string value from user
    /// similer to Visual Basic <see cref="Microsoft.VisualBasic.Interaction.InputBox"/> function .
    /// </summary>
    public partial class FormInputBox : System.Windows.Forms.Form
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
		/// <summary>
		/// Layout is suspended until every child is placed. The 2-pixel border line docked at y 92
		/// closes the 94-pixel header panel, and AcceptButton makes Enter run the same validation
		/// as clicking OK.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonOK = new ZalsaRix.Controls.SuperButton();
            this.buttonCancel = new ZalsaRix.Controls.SuperButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.borderLine1 = new ZalsaRix.Controls.BorderLine();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(190, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(281, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.textBoxInput);
            this.panelHeader.Controls.Add(this.borderLine1);
            this.panelHeader.Controls.Add(this.labelMessage);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(374, 94);
            this.panelHeader.TabIndex = 0;
            // 
            // textBoxInput
            // 
            this.textBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInput.Location = new System.Drawing.Point(13, 58);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(347, 21);
            this.textBoxInput.TabIndex = 1;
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
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))));
            this.labelMessage.Location = new System.Drawing.Point(12, 10);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(350, 34);
            this.labelMessage.TabIndex = 0;
            // 
            // FormInputBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 138);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInputBox"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="value">The value.</param>
        /// <param name="allowempty">if set to <c>true</c> [allowempty].</param>
        public FormInputBox(string message, string title, string value, bool allowempty)
        {
            // Must come first, because the lines below write to controls that only exist after
            // this call.
            this.InitializeComponent();
            
            this.labelMessage.Text = message;
            this.Text = title;
            this.textBoxInput.Text = value;

            this.allowEmpty = allowempty;

            // Selecting the preset value means the first keystroke replaces it instead of
            // appending to it.
            textBoxInput.SelectAll();
        }

        #region " Properties "

        private bool allowEmpty;

        #endregion
        #region " Events "

        /// <summary>
        /// The OK button has no DialogResult of its own, so the dialog stays open until this
        /// handler sets one. A string of spaces counts as a value and is accepted.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxInput.Text) == true)
            {
                if (this.allowEmpty == true)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // None keeps ShowDialog running, so the user stays in the dialog after the
                    // warning.
                    this.DialogResult = DialogResult.None;
                    MessageBox.Show("Please enter a value", "Value is empty", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.textBoxInput.Focus();
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion
        #region " Methods "
         
        /// <summary>
        /// Gets the input value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get { return this.textBoxInput.Text; } }

        /// <summary>
        /// Show a text input dialog with user defined messages, title, value and buttons.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static string GetValue(IWin32Window windowOwner ,string message)
        {
            // The shorter overloads use an empty title and preset value, and they allow an empty
            // answer.
            return FormInputBox.GetValue(windowOwner ,message , "" , "" , true); 
        }

        /// <summary>
        /// Show a text input dialog with user defined messages, title, value and buttons.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <returns></returns>
        public static string GetValue(IWin32Window windowOwner, string message, string title)
        {
            return FormInputBox.GetValue(windowOwner, message, title, "", true); 
        }

        /// <summary>
        /// Show a text input dialog with user defined messages, title, value and buttons.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="value">The value.</param>
        /// <param name="allowempty">Provide the ability to answer as Empty (Click OK with empty value).</param>
        /// <returns></returns>
        public static string GetValue(IWin32Window windowOwner ,string message, string title, string value , bool allowempty)
        {
            // Value is read inside the using block, before the form is disposed.
            using (FormInputBox form = new FormInputBox(message, title, value, allowempty))
            {
                if (form.ShowDialog(windowOwner) == DialogResult.OK)
                    return form.Value; 
                // Cancel, Escape and closing the window all return "", the same result as
                // confirming an empty answer.
                return ""; 
            }
        }

        #endregion
    }
}
