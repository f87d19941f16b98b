/*
 * Builds one C# variable declaration from an access choice, a static flag, a type, a name and an
 * optional value, previews it, and hands it to the caller through Variable. Every control change
 * calls MakeSample, which rebuilds the whole declaration. Insert closes with OK only when a name
 * was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetCSharp.Insert_Forms
{
	public class FormInsertVariable : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TextBox textBoxValue;
		private Label label6;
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
		
		private string variable;
		
		public FormInsertVariable()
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
			this.label6 = new Label();
			this.textBoxValue = new TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(118, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Insert variable to code :";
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
			this.listBoxAccessories.SelectedIndexChanged += new EventHandler(this.ListBoxAccessories_SelectedIndexChanged);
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
			this.listBoxType.SelectedIndexChanged += new EventHandler(this.ListBoxType_SelectedIndexChanged);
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
			this.textBoxName.Text = "var1";
			this.textBoxName.TextChanged += new EventHandler(this.TextBoxName_TextChanged);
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
			this.checkBoxStatic.CheckedChanged += new EventHandler(this.CheckBoxStatic_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(12, 192);
			this.label5.Name = "label5";
			this.label5.Size = new Size(48, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Sample :";
			// 
			// labelSample
			// 
			this.labelSample.BackColor = Color.White;
			this.labelSample.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.labelSample.Location = new Point(13, 209);
			this.labelSample.Name = "labelSample";
			this.labelSample.Padding = new Padding(5, 0, 0, 0);
			this.labelSample.Size = new Size(359, 34);
			this.labelSample.TabIndex = 13;
			this.labelSample.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonInsert
			// 
			this.buttonInsert.Location = new Point(216, 146);
			this.buttonInsert.Name = "buttonInsert";
			this.buttonInsert.Size = new Size(75, 26);
			this.buttonInsert.TabIndex = 10;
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
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(191, 86);
			this.label6.Name = "label6";
			this.label6.Size = new Size(40, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Value :";
			// 
			// textBoxValue
			// 
			this.textBoxValue.Location = new Point(191, 102);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new Size(181, 20);
			this.textBoxValue.TabIndex = 9;
			this.textBoxValue.TextChanged += new EventHandler(this.TextBoxValue_TextChanged);
			// 
			// FormInsertVariable
			// 
			this.AcceptButton = this.buttonInsert;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 253);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonInsert);
			this.Controls.Add(this.labelSample);
			this.Controls.Add(this.checkBoxStatic);
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.listBoxType);
			this.Controls.Add(this.listBoxAccessories);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsertVariable";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Insert Variable";
			this.Load += new EventHandler(this.FormInsertVariableLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void FormInsertVariableLoad(object sender, EventArgs e)
		{
            variable = "";

			listBoxAccessories.SelectedIndex = 0;
			// Each of these selections fires MakeSample; with the designer's default name the
			// sample shows "int var1;".
			listBoxType.SelectedIndex = 3;
			
			textBoxName.SelectAll();
		}
		
		public string Variable {
			get { return variable; }
		    // The private setter appends instead of replacing, so MakeSample must clear the field
		    // first, and each assignment adds the next piece.
		    private set { variable += value; }
		}
		
		void ListBoxAccessories_SelectedIndexChanged(object sender, EventArgs e)
		{
			MakeSample();
		}
		
		void ListBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			MakeSample();
		}
		
		void TextBoxName_TextChanged(object sender, EventArgs e)
		{
			MakeSample();
		}
		
		void TextBoxValue_TextChanged(object sender, EventArgs e)
		{
			MakeSample();
		}
		
		void CheckBoxStatic_CheckedChanged(object sender, EventArgs e)
		{
			MakeSample();
		}

        private void MakeSample()
        {
            variable = "";
            
            // Index 0 is "None", which adds no access word.
            if (listBoxAccessories.SelectedIndex > 0) {
            	Variable = listBoxAccessories.Text.ToLower()+" ";
            }
            if (checkBoxStatic.Checked) { Variable = "static "; }
            
            Variable = listBoxType.Text.ToLower()+" ";
            
            Variable = textBoxName.Text;
            
            if (!String.IsNullOrEmpty(textBoxValue.Text)) {
            	Variable = " = ";
            	
            	// Only string values are quoted: a value of abc gives = "abc", while other types
            	// copy the text as typed. Trace: Private, static, int, name count and value 5 give
            	// "private static int count = 5;".
            	if (listBoxType.Text.ToLower() == "string") {
            		Variable = "\""+ textBoxValue.Text +"\"";
            	} else {
            		Variable = textBoxValue.Text;
            	}
            }
            
            Variable = ";";
            
            labelSample.Text = Variable;
        }
		
		void ButtonInsert_Click(object sender, EventArgs e)
		{
			// With an empty name DialogResult stays unset, so the dialog remains open and focus
			// returns to the name box.
			if (!String.IsNullOrEmpty(textBoxName.Text)) {
				DialogResult = DialogResult.OK;
			} else {
				MessageBox.Show("Please enter a name for variable", "enter name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxName.Focus();
			}
		}
	}
}
