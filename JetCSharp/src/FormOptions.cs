/*
 * Shows a fixed options dialog that edits the stored application settings: the code editor font,
 * two history flags and result word wrap. On load the controls are filled from
 * Properties.Settings.Default, and only after that are the font controls hooked to a preview that
 * redraws a sample label. Save writes every control back, persists the settings and closes the
 * dialog with OK. Cancel closes it through the button's DialogResult without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp
{
	public class FormOptions : Form
	{
        private System.ComponentModel.IContainer components = null;
        CheckBox checkBoxResultWordWrap;
        GroupBox groupBox3;
        ListBox listBoxFont;
        CheckBox checkBoxFontBold;
        ListBox listBoxFontSize;
        Label labelSample;
        CheckBox checkBoxHistorySuccess;
        CheckBox checkBoxHistory;
        Button buttonSave;
        Button buttonCancel;
        GroupBox groupBox2;
        Label label3;
        Label label1;
        Label label2;
        GroupBox groupBox1;
		
		public FormOptions()
		{
			InitializeComponent();
		}

		void FormOptionsLoad(object sender, EventArgs e)
		{
			// Selection matches by item value, so a stored family or size that is not in the lists
			// leaves that list unselected. For example, a stored size of 8.25 gives "8.25", which
			// is not in the size list.
			listBoxFont.SelectedItem = Properties.Settings.Default.Font.FontFamily.Name;
			listBoxFontSize.SelectedItem = Properties.Settings.Default.Font.Size.ToString();
			checkBoxFontBold.Checked = Properties.Settings.Default.Font.Bold;
			
			checkBoxHistory.Checked = Properties.Settings.Default.History;
			checkBoxHistorySuccess.Checked = Properties.Settings.Default.HistorySuccess;
			
			checkBoxResultWordWrap.Checked = Properties.Settings.Default.ResultWordWrap;
			
            // The handlers are attached after the controls are filled, so loading does not redraw
            // the sample. The label keeps its designer font until the user changes one of the font
            // controls.
            listBoxFont.SelectedIndexChanged += new EventHandler(ListBoxFont_SelectedIndexChanged);
            listBoxFontSize.SelectedIndexChanged += new EventHandler(ListBoxSize_SelectedIndexChanged);
            checkBoxFontBold.CheckedChanged += new EventHandler(CheckBoxStyle_CheckedChanged);
		}
		
		void ListBoxFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			DisplayFontSample();
		}
		
		void ListBoxSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			DisplayFontSample();
		}
		
		void CheckBoxStyle_CheckedChanged(object sender, EventArgs e)
		{
			DisplayFontSample();
		}
		
		private void DisplayFontSample()
		{
			// Builds the same font the save writes, so the sample shows what will be stored. A list
			// with no entry selected keeps the stored family or size.
			labelSample.Font = new Font((listBoxFont.SelectedItem ?? Properties.Settings.Default.Font.FontFamily.Name).ToString(), (listBoxFontSize.SelectedItem == null) ? Properties.Settings.Default.Font.Size : float.Parse(listBoxFontSize.SelectedItem.ToString()), (checkBoxFontBold.Checked ? FontStyle.Bold : FontStyle.Regular));
		}
		
		void ButtonSave_Click(object sender, EventArgs e)
		{
			// This builds the font the same way as DisplayFontSample, and an unselected list keeps
			// the stored family or size. For example, ticking only bold on a stored Arial 10 saves
			// Arial 10 bold.
			Properties.Settings.Default.Font = new Font((listBoxFont.SelectedItem ?? Properties.Settings.Default.Font.FontFamily.Name).ToString(), (listBoxFontSize.SelectedItem == null) ? Properties.Settings.Default.Font.Size : float.Parse(listBoxFontSize.SelectedItem.ToString()), (checkBoxFontBold.Checked ? FontStyle.Bold : FontStyle.Regular));
			Properties.Settings.Default.History = checkBoxHistory.Checked;
			Properties.Settings.Default.HistorySuccess = checkBoxHistorySuccess.Checked;
			Properties.Settings.Default.ResultWordWrap = checkBoxResultWordWrap.Checked;
			// Save persists the changed values; without it they would last only for the current
			// run.
			Properties.Settings.Default.Save();
			// Setting DialogResult on a modal form closes it and tells the caller that the
			// settings were saved.
			DialogResult = DialogResult.OK;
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
			this.groupBox1 = new GroupBox();
			this.labelSample = new Label();
			this.checkBoxFontBold = new CheckBox();
			this.listBoxFontSize = new ListBox();
			this.listBoxFont = new ListBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.groupBox2 = new GroupBox();
			this.checkBoxHistorySuccess = new CheckBox();
			this.checkBoxHistory = new CheckBox();
			this.buttonCancel = new Button();
			this.buttonSave = new Button();
			this.groupBox3 = new GroupBox();
			this.checkBoxResultWordWrap = new CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelSample);
			this.groupBox1.Controls.Add(this.checkBoxFontBold);
			this.groupBox1.Controls.Add(this.listBoxFontSize);
			this.groupBox1.Controls.Add(this.listBoxFont);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(362, 190);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Font";
			// 
			// labelSample
			// 
			this.labelSample.BorderStyle = BorderStyle.Fixed3D;
			this.labelSample.Location = new Point(232, 119);
			this.labelSample.Name = "labelSample";
			this.labelSample.Size = new Size(114, 55);
			this.labelSample.TabIndex = 6;
			this.labelSample.Text = "AaZz";
			this.labelSample.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// checkBoxFontBold
			// 
			this.checkBoxFontBold.AutoSize = true;
			this.checkBoxFontBold.Location = new Point(238, 67);
			this.checkBoxFontBold.Name = "checkBoxFontBold";
			this.checkBoxFontBold.Size = new Size(71, 17);
			this.checkBoxFontBold.TabIndex = 5;
			this.checkBoxFontBold.Text = "Font Bold";
			this.checkBoxFontBold.UseVisualStyleBackColor = true;
			// 
			// listBoxFontSize
			// 
			this.listBoxFontSize.FormattingEnabled = true;
			this.listBoxFontSize.Items.AddRange(new object[] {
				"8",
				"9",
				"10",
				"11",
				"12",
				"14",
				"16",
				"18",
				"20",
				"22",
				"24",
				"26"});
			this.listBoxFontSize.Location = new Point(162, 67);
			this.listBoxFontSize.Name = "listBoxFontSize";
			this.listBoxFontSize.Size = new Size(57, 108);
			this.listBoxFontSize.TabIndex = 4;
			// 
			// listBoxFont
			// 
			this.listBoxFont.FormattingEnabled = true;
			this.listBoxFont.Items.AddRange(new object[] {
				"Arial",
				"Courier New",
				"Lucida Console",
				"MS Reference Sans Serif",
				"MS Sans Serif",
				"Tahoma",
				"Times New Roman",
				"Verdana"});
			this.listBoxFont.Location = new Point(15, 67);
			this.listBoxFont.Name = "listBoxFont";
			this.listBoxFont.Size = new Size(137, 108);
			this.listBoxFont.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(162, 49);
			this.label3.Name = "label3";
			this.label3.Size = new Size(57, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Font Size :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(15, 49);
			this.label2.Name = "label2";
			this.label2.Size = new Size(34, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Font :";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(13, 25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(120, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select code editor font :";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxHistorySuccess);
			this.groupBox2.Controls.Add(this.checkBoxHistory);
			this.groupBox2.Location = new Point(12, 208);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(362, 91);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "History";
			// 
			// checkBoxHistorySuccess
			// 
			this.checkBoxHistorySuccess.AutoSize = true;
			this.checkBoxHistorySuccess.Location = new Point(15, 57);
			this.checkBoxHistorySuccess.Name = "checkBoxHistorySuccess";
			this.checkBoxHistorySuccess.Size = new Size(240, 17);
			this.checkBoxHistorySuccess.TabIndex = 1;
			this.checkBoxHistorySuccess.Text = "Save last successful compiled code to history";
			this.checkBoxHistorySuccess.UseVisualStyleBackColor = true;
			// 
			// checkBoxHistory
			// 
			this.checkBoxHistory.AutoSize = true;
			this.checkBoxHistory.Location = new Point(15, 29);
			this.checkBoxHistory.Name = "checkBoxHistory";
			this.checkBoxHistory.Size = new Size(187, 17);
			this.checkBoxHistory.TabIndex = 0;
			this.checkBoxHistory.Text = "Save last compiled code to history";
			this.checkBoxHistory.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(287, 381);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(83, 28);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new Point(198, 381);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new Size(83, 28);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "&Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new EventHandler(this.ButtonSave_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxResultWordWrap);
			this.groupBox3.Location = new Point(12, 305);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(362, 62);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Other";
			// 
			// checkBoxResultWordWrap
			// 
			this.checkBoxResultWordWrap.AutoSize = true;
			this.checkBoxResultWordWrap.Location = new Point(15, 29);
			this.checkBoxResultWordWrap.Name = "checkBoxResultWordWrap";
			this.checkBoxResultWordWrap.Size = new Size(179, 17);
			this.checkBoxResultWordWrap.TabIndex = 0;
			this.checkBoxResultWordWrap.Text = "Word wrap output result text box";
			this.checkBoxResultWordWrap.UseVisualStyleBackColor = true;
			// 
			// FormOptions
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 418);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new EventHandler(this.FormOptionsLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
