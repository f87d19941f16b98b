/*
 * Asks for an assembly reference as free text and closes with OK only when the box is not empty;
 * the caller then reads GetReference, which returns the text as typed, neither trimmed nor checked
 * against any file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp
{
	public class FormReferenceAdd : Form
	{
		private System.ComponentModel.IContainer components = null;
		TextBox textBoxReference;
		Button buttonAdd;
		Button buttonCancel;
		Label label1;
		
		public FormReferenceAdd()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The reference as typed, e.g. "System.Drawing.dll".
		/// </summary>
		public string GetReference {
			get { return textBoxReference.Text; }
		}
		
		void ButtonAdd_Click(object sender, EventArgs e)
		{
			// Enter also lands here, since Add is the accept button; an empty box keeps the dialog
			// open and puts focus back in the box.
			if (!String.IsNullOrEmpty(textBoxReference.Text)) {
				DialogResult = DialogResult.OK;
			} else {
				MessageBox.Show("Please enter a reference", "enter reference", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxReference.Focus();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.textBoxReference = new TextBox();
			this.buttonAdd = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(190, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Reference (e.g. System.Drawing.dll) :";
			// 
			// textBoxReference
			// 
			this.textBoxReference.Location = new Point(12, 27);
			this.textBoxReference.Name = "textBoxReference";
			this.textBoxReference.Size = new Size(272, 20);
			this.textBoxReference.TabIndex = 1;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new Point(128, 58);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new Size(75, 26);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "&Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new EventHandler(this.ButtonAdd_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(209, 58);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 26);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormReferenceAdd
			// 
			this.AcceptButton = this.buttonAdd;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(296, 94);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxReference);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormReferenceAdd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add Reference";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
