/*
 * Lets the user pick one namespace from a fixed list and exposes it as a finished using directive
 * through the Using property. Each selection change rebuilds the text, and Insert or a
 * double-click closes the dialog with OK. The caller reads Using afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp.Insert_Forms
{
	public class FormInsertUsing : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListBox listBoxUsing;
		private Label label2;
		private Label label1;
		private Button buttonInsert;
		private Button buttonCancel;
		
		private string usings;
		
		public FormInsertUsing()
		{
			InitializeComponent();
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
			this.buttonCancel = new Button();
			this.buttonInsert = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.listBoxUsing = new ListBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(113, 179);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 26);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonInsert
			// 
			this.buttonInsert.Location = new Point(32, 179);
			this.buttonInsert.Name = "buttonInsert";
			this.buttonInsert.Size = new Size(75, 26);
			this.buttonInsert.TabIndex = 11;
			this.buttonInsert.Text = "&Insert";
			this.buttonInsert.UseVisualStyleBackColor = true;
			this.buttonInsert.Click += new EventHandler(this.ButtonInsert_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(106, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Insert using to code :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Size = new Size(40, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Using :";
			// 
			// listBoxUsing
			// 
			this.listBoxUsing.FormattingEnabled = true;
			this.listBoxUsing.Items.AddRange(new object[] {
				"System",
				"System.Data",
				"System.Drawing",
				"System.Windows.Forms",
				"System.Xml"});
			this.listBoxUsing.Location = new Point(12, 56);
			this.listBoxUsing.Name = "listBoxUsing";
			this.listBoxUsing.Size = new Size(176, 108);
			this.listBoxUsing.TabIndex = 14;
			this.listBoxUsing.MouseDoubleClick += new MouseEventHandler(this.ListBoxUsing_MouseDoubleClick);
			this.listBoxUsing.SelectedIndexChanged += new EventHandler(this.ListBoxUsing_SelectedIndexChanged);
			// 
			// FormInsertUsing
			// 
			this.AcceptButton = this.buttonInsert;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(199, 216);
			this.Controls.Add(this.listBoxUsing);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonInsert);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsertUsing";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Insert Using";
			this.Load += new EventHandler(this.FormInsertUsingLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void FormInsertUsingLoad(object sender, EventArgs e)
		{
			usings = "";
			// Moving from no selection to index 0 fires SelectedIndexChanged, so Using starts as
			// "using System;" instead of empty.
			listBoxUsing.SelectedIndex = 0;
		}

		public string Using {
			get { return usings; }
			set { usings = value; }
		}
		
		void ListBoxUsing_SelectedIndexChanged(object sender, EventArgs e)
		{
			Using = "using "+listBoxUsing.Text+";";
		}

		void ButtonInsert_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		
		void ListBoxUsing_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click goes through the Insert button, so both paths close the dialog the
			// same way.
			buttonInsert.PerformClick();
		}
	}
}
