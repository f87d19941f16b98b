/*
 * Builds a C# declaration from the choices in the dialog and shows it as a live preview. The
 * constructor takes the block keyword and whether an access list applies. It works out whether the
 * block has a type, which is true only for a method or a property, and hides or moves the controls
 * that do not apply. Both lists, the static box and the name box share one change handler, which
 * rebuilds the block field from scratch and copies it to the preview. The Load handler makes the
 * first selections so the preview is filled before the dialog appears, and the caller reads Block
 * after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp.Insert_Forms
{
	public class FormInsertBlock : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListBox listBoxType;
		private Button buttonInsert;
		private Label labelSample;
		private Button buttonCancel;
		private Label label5;
		private TextBox textBoxName;
		private CheckBox checkBoxStatic;
		private Label label4;
		private Label label3;
		private ListBox listBoxAccessories;
		private Label label2;
		private Label label1;
		
		private string blockType;
		private bool accessories;
		private bool typed;
		private string block;
		
		/// <summary>
		/// blockType is the keyword of the block, e.g. "struct", or "method" or "property" for a
		/// member, which has a type; accessories says whether the access list is offered (a
		/// namespace has none). A class and the members can be static.
		/// </summary>
		public FormInsertBlock(string blockType, bool accessories)
		{
			InitializeComponent();
			
			this.blockType = blockType;
			this.accessories = accessories;
			// Only these two keywords get the type list; any other keyword is written as given,
			// followed by the name and an empty body.
			typed = (blockType == "method" || blockType == "property");
			if (blockType == "method") {
				listBoxType.Items.Insert(0, "void");
			}
			// The first letter is upper-cased, so "struct" gives the title "Struct" and the
			// default name "Struct1"; an empty blockType throws here.
			string title = blockType.Substring(0, 1).ToUpper() + blockType.Substring(1);
			Text = "Insert " + title;
			label1.Text = "Insert " + blockType + " to code :";
			textBoxName.Text = title + "1";
			label2.Visible = listBoxAccessories.Visible = accessories;
			label3.Visible = listBoxType.Visible = typed;
			checkBoxStatic.Visible = (typed || blockType == "class");
			if (!typed) {
				// With no type column shown, the name and its label move left into that column's
				// place at x 103.
				label4.Left = textBoxName.Left = listBoxType.Left;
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
			this.label2 = new Label();
			this.listBoxAccessories = new ListBox();
			this.label3 = new Label();
			this.listBoxType = new ListBox();
			this.label4 = new Label();
			this.textBoxName = new TextBox();
			this.checkBoxStatic = new CheckBox();
			this.label5 = new Label();
			this.labelSample = new Label();
			this.buttonInsert = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(118, 13);
			this.label1.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 37);
			this.label2.Name = "label2";
			this.label2.Size = new Size(70, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Accessories :";
			// 
			// listBoxAccessories
			// 
			this.listBoxAccessories.FormattingEnabled = true;
			this.listBoxAccessories.Items.AddRange(new object[] {
				"None",
				"Private",
				"Public",
				"Internal"});
			this.listBoxAccessories.Location = new Point(12, 53);
			this.listBoxAccessories.Name = "listBoxAccessories";
			this.listBoxAccessories.Size = new Size(70, 95);
			this.listBoxAccessories.TabIndex = 2;
			this.listBoxAccessories.SelectedIndexChanged += new EventHandler(this.Sample_Changed);
			// 
			// checkBoxStatic
			// 
			this.checkBoxStatic.AutoSize = true;
			this.checkBoxStatic.Location = new Point(14, 157);
			this.checkBoxStatic.Name = "checkBoxStatic";
			this.checkBoxStatic.Size = new Size(51, 17);
			this.checkBoxStatic.TabIndex = 3;
			this.checkBoxStatic.Text = "static";
			this.checkBoxStatic.UseVisualStyleBackColor = true;
			this.checkBoxStatic.CheckedChanged += new EventHandler(this.Sample_Changed);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(103, 37);
			this.label3.Name = "label3";
			this.label3.Size = new Size(37, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Type :";
			// 
			// listBoxType
			// 
			this.listBoxType.FormattingEnabled = true;
			this.listBoxType.Items.AddRange(new object[] {
				"bool",
				"byte",
				"short",
				"int",
				"long",
				"float",
				"double",
				"string"});
			this.listBoxType.Location = new Point(103, 53);
			this.listBoxType.Name = "listBoxType";
			this.listBoxType.Size = new Size(63, 121);
			this.listBoxType.TabIndex = 5;
			this.listBoxType.SelectedIndexChanged += new EventHandler(this.Sample_Changed);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(191, 37);
			this.label4.Name = "label4";
			this.label4.Size = new Size(41, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Name :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new Point(191, 53);
			this.textBoxName.MaxLength = 30;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size(181, 20);
			this.textBoxName.TabIndex = 7;
			this.textBoxName.TextChanged += new EventHandler(this.Sample_Changed);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(12, 192);
			this.label5.Name = "label5";
			this.label5.Size = new Size(48, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Sample :";
			// 
			// labelSample
			// 
			this.labelSample.BackColor = Color.White;
			this.labelSample.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.labelSample.Location = new Point(13, 209);
			this.labelSample.Name = "labelSample";
			this.labelSample.Padding = new Padding(5, 0, 0, 0);
			this.labelSample.Size = new Size(359, 48);
			this.labelSample.TabIndex = 11;
			this.labelSample.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonInsert
			// 
			this.buttonInsert.Location = new Point(216, 146);
			this.buttonInsert.Name = "buttonInsert";
			this.buttonInsert.Size = new Size(75, 26);
			this.buttonInsert.TabIndex = 8;
			this.buttonInsert.Text = "&Insert";
			this.buttonInsert.UseVisualStyleBackColor = true;
			this.buttonInsert.Click += new EventHandler(this.ButtonInsert_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(297, 146);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 26);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormInsertBlock
			// 
			this.AcceptButton = this.buttonInsert;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 267);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonInsert);
			this.Controls.Add(this.labelSample);
			this.Controls.Add(this.checkBoxStatic);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.listBoxType);
			this.Controls.Add(this.listBoxAccessories);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsertBlock";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.FormInsertBlockLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void FormInsertBlockLoad(object sender, EventArgs e)
		{
			// These assignments fire the change handler, building the preview before display;
			// the first type is "void" for a method and index 3 is "int" for a property.
			listBoxAccessories.SelectedIndex = 0;
			if (typed) {
				listBoxType.SelectedIndex = (blockType == "method") ? 0 : 3;
			}
			
			textBoxName.SelectAll();
		}
		
		public string Block {
			get { return block; }
		}
		
		void Sample_Changed(object sender, EventArgs e)
		{
			// Private, static, class and Class1 give "private static class Class1" and an empty
			// body in braces on their own lines; a method puts its type and "()" before the body,
			// and a property is "int Property1 { get; set; }".
			block = "";
			// Index 0 is "None", which adds no access word; the access list is ignored entirely
			// when it was hidden.
			if (accessories && listBoxAccessories.SelectedIndex > 0) {
				block += listBoxAccessories.Text.ToLower() + " ";
			}
			if (checkBoxStatic.Checked) { block += "static "; }
			
			if (!typed) {
				block += blockType + " " + textBoxName.Text + "\r\n{\r\n}";
			} else if (blockType == "method") {
				block += listBoxType.Text.ToLower() + " " + textBoxName.Text + "()\r\n{\r\n}";
			} else {
				block += listBoxType.Text.ToLower() + " " + textBoxName.Text + " { get; set; }";
			}
			
			labelSample.Text = block;
		}
		
		void ButtonInsert_Click(object sender, EventArgs e)
		{
			// Only emptiness is checked; a name with spaces or symbols goes into the block as
			// typed.
			if (!String.IsNullOrEmpty(textBoxName.Text)) {
				DialogResult = DialogResult.OK;
			} else {
				MessageBox.Show("Please enter a name for " + blockType, "enter name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxName.Focus();
			}
		}
	}
}
