/*
 * Shows a dialog that lists code files by name and previews the chosen one in a read-only box; the
 * caller reads the previewed text once Insert closes the dialog with OK. The constructor fills the
 * list from a file array, and the codeFiles field keeps that same order, so a list index maps
 * straight to a path. Selecting an entry reads its file into the preview, and GetLibraryCode
 * returns whatever the preview holds. The static AddLibrary works on its own: it asks for a name
 * and writes the code as a .cs file into the library folder, which the parameterless constructor
 * lists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ZalsaRix.Forms;

namespace JetCSharp
{
	public class FormLibrary : Form
	{
		private System.ComponentModel.IContainer components = null;
		ListBox listBoxCode;
		TextBox textBoxCode;
		Button buttonInsert;
		Button buttonCancel;
		Label label2;
		Label label1;
		
		/// <summary>
		/// The file behind each entry of the list, in the same order.
		/// </summary>
		string[] codeFiles;
		
		/// <summary>
		/// Lists the codes stored in the library folder by name.
		/// </summary>
		public FormLibrary() : this("Library", LibraryFiles(), null)
		{
		}
		
		/// <summary>
		/// Lists the given files under the given names, or under their own names when names is
		/// null.
		/// </summary>
		protected FormLibrary(string title, string[] files, string[] names)
		{
			InitializeComponent();
			
			Text = title;
			// codeFiles keeps the order of the list items, so the selected index indexes it
			// directly; a non-null names array must be at least as long as files.
			codeFiles = files;
			for (int i = 0; i < files.Length; i++) {
				listBoxCode.Items.Add((names == null) ? Path.GetFileNameWithoutExtension(files[i]) : names[i]);
			}
		}
		
		private static string[] LibraryFiles()
		{
			// Directory.GetFiles throws when the library folder does not exist; sorting makes the
			// list follow the file names rather than the order the file system returns them in.
			string[] files = Directory.GetFiles(Program.GetLibraryFolderName(), "*.cs");
			Array.Sort(files);
			return files;
		}
		
		/// <summary>
		/// Asks for a name and stores the code under it in the library folder. Cancel, or an
		/// empty answer, stores nothing; an existing name is overwritten.
		/// </summary>
		public static void AddLibrary(string code)
		{
			string name = FormInputBox.GetValue(null, "Enter a name for this code :", "Add to Library", "", false);
			// An empty answer writes nothing; any other name becomes name.cs in the library
			// folder, replacing a file of that name.
			if (name.Length > 0) {
				File.WriteAllText(Path.Combine(Program.GetLibraryFolderName(), name + ".cs"), code, System.Text.Encoding.UTF8);
			}
		}
		
		public string GetLibraryCode()
		{
			return textBoxCode.Text;
		}
		
		void ListBoxCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			string file = codeFiles[listBoxCode.SelectedIndex];
			// A file deleted after the list was built shows as empty text instead of throwing.
			textBoxCode.Text = File.Exists(file) ? File.ReadAllText(file, System.Text.Encoding.UTF8) : "";
		}
		
		void ButtonInsert_Click(object sender, EventArgs e)
		{
			// With no selection Insert leaves the dialog open, so an OK result means an entry was
			// picked and previewed.
			if (listBoxCode.SelectedIndex > -1) {
				DialogResult = DialogResult.OK;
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
			this.listBoxCode = new ListBox();
			this.label2 = new Label();
			this.textBoxCode = new TextBox();
			this.buttonInsert = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(41, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Codes :";
			// 
			// listBoxCode
			// 
			this.listBoxCode.FormattingEnabled = true;
			this.listBoxCode.Location = new Point(12, 25);
			this.listBoxCode.Name = "listBoxCode";
			this.listBoxCode.Size = new Size(160, 264);
			this.listBoxCode.TabIndex = 1;
			this.listBoxCode.SelectedIndexChanged += new EventHandler(this.ListBoxCode_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(184, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(38, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Code :";
			// 
			// textBoxCode
			// 
			this.textBoxCode.BackColor = Color.White;
			this.textBoxCode.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.textBoxCode.Location = new Point(184, 25);
			this.textBoxCode.Multiline = true;
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.ReadOnly = true;
			this.textBoxCode.ScrollBars = ScrollBars.Both;
			this.textBoxCode.Size = new Size(340, 264);
			this.textBoxCode.TabIndex = 3;
			this.textBoxCode.WordWrap = false;
			// 
			// buttonInsert
			// 
			this.buttonInsert.Location = new Point(358, 299);
			this.buttonInsert.Name = "buttonInsert";
			this.buttonInsert.Size = new Size(80, 26);
			this.buttonInsert.TabIndex = 4;
			this.buttonInsert.Text = "&Insert";
			this.buttonInsert.UseVisualStyleBackColor = true;
			this.buttonInsert.Click += new EventHandler(this.ButtonInsert_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(444, 299);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(80, 26);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormLibrary
			// 
			this.AcceptButton = this.buttonInsert;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(536, 336);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonInsert);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listBoxCode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLibrary";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
