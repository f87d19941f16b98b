/*
 * Finds text in another form's TextBox, one match per click. TargetTextBox must be called before
 * the first Find Next, because it sets the box searched and resets the start position. Each match
 * is selected and scrolled into view, and findIndex moves past it so the next click finds the
 * following one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp
{
	public class FormSearch : Form
	{
		private System.ComponentModel.IContainer components = null;
		TextBox textBoxFind;
		Button buttonFindNext;
		Button buttonClose;
		Label label1;
		
		/// <summary>
		/// The box searched, and where the next search starts in it: just after the last match.
		/// </summary>
		TextBox targetTextBox;
		/// <summary>
		/// Offset into the target's text; it does not follow edits to that text, and only ResetFind
		/// puts it back to 0.
		/// </summary>
		int findIndex;
		
		public FormSearch()
		{
			InitializeComponent();
		}
		
		public void TargetTextBox(TextBox textBox)
		{
			targetTextBox = textBox;
			ResetFind();
		}
		
		/// <summary>
		/// The next search starts from the top.
		/// </summary>
		public void ResetFind()
		{
			findIndex = 0;
		}
		
		void ButtonFindNext_Click(object sender, EventArgs e)
		{
			if (textBoxFind.Text.Length == 0) {
				return;
			}
			// Ordinal and case-sensitive: finding "ab" in "xabab" from 0 gives 1, findIndex
			// becomes 3, and the next click gives 3; overlapping matches are skipped, so "aa" in
			// "aaa" is found only at 0.
			int index = targetTextBox.Text.IndexOf(textBoxFind.Text, findIndex, StringComparison.Ordinal);
			if (index > -1) {
				targetTextBox.Select(index, textBoxFind.Text.Length);
				targetTextBox.ScrollToCaret();
				findIndex = index + textBoxFind.Text.Length;
			} else {
				// Nothing left below: the next search starts again from the top.
				ResetFind();
				MessageBox.Show("Cannot find \"" + textBoxFind.Text + "\"", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
			this.textBoxFind = new TextBox();
			this.buttonFindNext = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find what :";
			// 
			// textBoxFind
			// 
			this.textBoxFind.Location = new Point(77, 12);
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new Size(200, 20);
			this.textBoxFind.TabIndex = 1;
			// 
			// buttonFindNext
			// 
			this.buttonFindNext.Location = new Point(287, 9);
			this.buttonFindNext.Name = "buttonFindNext";
			this.buttonFindNext.Size = new Size(83, 26);
			this.buttonFindNext.TabIndex = 2;
			this.buttonFindNext.Text = "&Find Next";
			this.buttonFindNext.UseVisualStyleBackColor = true;
			this.buttonFindNext.Click += new EventHandler(this.ButtonFindNext_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new Point(287, 41);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(83, 26);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "&Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.ButtonClose_Click);
			// 
			// FormSearch
			// 
			this.AcceptButton = this.buttonFindNext;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(382, 76);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonFindNext);
			this.Controls.Add(this.textBoxFind);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSearch";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Find";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		void ButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
