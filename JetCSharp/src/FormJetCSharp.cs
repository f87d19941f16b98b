/*
 * Hosts a small C# editor window: a multiline text box holds the source, the Options tab holds
 * compiler switches and references, and the Compile tab shows build output. Two pieces of state
 * are shared by nearly every handler. labelIsChanged.Visible is the unsaved flag: TextChanged sets
 * it, and NewFile, SaveFile and OpenFile clear it. isNewFile tells whether the text has a path on
 * disk. New, Open, New As and closing all go through the New handler, so its save prompt decides
 * whether they continue. A build turns the options into a compiler option string, compiles either
 * the text box source or the saved file with CSharpCodeProvider, reports errors and warnings and
 * may write history files; Run then starts the output.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;

using System.Windows.Forms;

using ZalsaRix;
using ZalsaRix.Forms;

using JetCSharp.Insert_Forms;
using JetCSharp.Properties;

using Microsoft.CSharp;

namespace JetCSharp
{
    public class FormJetCSharp : Form
    {
        #region Constant

        /// <summary>
        /// Prefix of the placeholder name for unsaved documents. NewFile appends fileNumber to it,
        /// giving names such as Untitled-3, which also become the default save name and, with .exe
        /// or .dll added, the output file name.
        /// </summary>
        private const string UNTITLEDFILENAME = "Untitled-";

        #endregion

        #region Variable

        /// <summary>
        /// Counter behind the untitled names. Load sets it to 0 and each NewFile call increments it
        /// before use, so the first document is Untitled-1. It is never reset, so numbers keep
        /// rising for the life of the window.
        /// </summary>
        private int fileNumber;
        /// <summary>
        /// True while the text has no file on disk. It chooses the save dialog over a direct save,
        /// compiles from the text box instead of the file, and places the output in the program's
        /// output folder.
        /// </summary>
        private bool isNewFile;

        /// <summary>
        /// Find window kept across uses. It is null until first opened, recreated once disposed,
        /// and told to reset whenever the code text changes.
        /// </summary>
        private FormSearch frmSearch;

        /// <summary>
        /// Compiler objects created once in Load and reused by every build. CompileBuild overwrites
        /// the options, output path and warning level on the parameters each time, and CompileRun
        /// reads the stored results and output path afterwards.
        /// </summary>
        private CSharpCodeProvider JetCSharpCodeProvider;
        private CompilerParameters JetCSharpCompilerParameters;
        private CompilerResults JetCSharpCompilerResults;

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private ToolStripMenuItem menuLibraryLibrary;
        private ToolStripMenuItem menuLibraryAdd;
        private ToolStripMenuItem menuLibrary;
        private ToolStripMenuItem menuInsertNamespace;
        private ToolStripStatusLabel toolStatusLabel;
        private ToolStripMenuItem menuToolsDeleteUntitled;
        private ToolTip toolTipJetCSharp;
        private ToolStripMenuItem menuEditClearResult;
        private ToolStripMenuItem menuToolsOutputDir;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuFileNewWindows;
        private ToolStripMenuItem menuFileNewConsole;
        private ToolStripMenuItem menuFileNewAs;
        private Button buttonRefAdd;
        private Button buttonRefRemove;
        private Label label5;
        private ListBox listBoxReference;
        private CheckBox checkBoxDebug;
        private CheckBox checkBoxOptimize;
        private CheckBox checkBoxChecked;
        private CheckBox checkBoxUnsafe;
        private Label label4;
        private TextBox textBoxOutputFile;
        private ToolStripMenuItem menuToolsHistory;
        private ToolStripMenuItem menuInsertBlock;
        private ToolStripMenuItem menuInsertMethod;
        private ToolStripMenuItem menuInsertUsing;
        private ToolStripMenuItem menuInsertStruct;
        private Button buttonRun;
        private ToolStripMenuItem menuInsertVariable;
        private ToolStripMenuItem menuFileSaveAs;
        private SaveFileDialog saveFileDialogCode;
        private OpenFileDialog openFileDialogCode;
        private Label labelIsChanged;
        private Label label3;
        private ComboBox comboBoxWarningLevel;
        private Label label2;
        private ComboBox comboBoxTarget;
        private ComboBox comboBoxPlatform;
        private Label label1;
        private TabPage tabPageOptions;
        private TabPage tabPageCompile;
        private TabControl tabControlJetCSharp;
        private TextBox textBoxFile;
        private TextBox textBoxResult;
        private TextBox textBoxCode;
        private GroupBox groupBoxCode;
        private StatusStrip statusStripJetCSharp;
        private ToolStripMenuItem menuHelpAbout;
        private ToolStripMenuItem menuHelpUpdate;
        private ToolStripMenuItem menuHelpWebSite;
        private ToolStripMenuItem menuHelpHelp;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuToolsOptions;
        private ToolStripMenuItem menuTools;
        private ToolStripMenuItem menuCompileRun;
        private ToolStripMenuItem menuCompileBuild;
        private ToolStripMenuItem menuCompile;
        private ToolStripMenuItem menuInsertInterface;
        private ToolStripMenuItem menuInsertProperties;
        private ToolStripMenuItem menuInsertClass;
        private ToolStripMenuItem menuInsertComment;
        private ToolStripMenuItem menuInsert;
        private ToolStripMenuItem menuEditSelectAll;
        private ToolStripMenuItem menuEditFind;
        private ToolStripMenuItem menuEditClear;
        private ToolStripMenuItem menuEditDelete;
        private ToolStripMenuItem menuEditPaste;
        private ToolStripMenuItem menuEditCopy;
        private ToolStripMenuItem menuEditCut;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileNew;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileSave;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private MenuStrip menuStripJetCSharp;

        /// <summary>
        /// Disposes the designer container, which owns the tool tip, before the base form disposes
        /// its controls.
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
        /// Designer-built layout that the handlers rely on. comboBoxTarget lists EXE, WinEXE,
        /// Library, so index 2 means a DLL in ShowOutputFileName and CompileRun.
        /// comboBoxWarningLevel lists 0 to 4, so its SelectedIndex is used directly as the warning
        /// level. The lowercased item texts of Target and Platform become the /target and /platform
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormJetCSharp));
            this.menuStripJetCSharp = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuFileNew = new ToolStripMenuItem();
            this.menuFileNewAs = new ToolStripMenuItem();
            this.menuFileNewConsole = new ToolStripMenuItem();
            this.menuFileNewWindows = new ToolStripMenuItem();
            this.menuFileOpen = new ToolStripMenuItem();
            this.menuFileSave = new ToolStripMenuItem();
            this.menuFileSaveAs = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuExit = new ToolStripMenuItem();
            this.menuEdit = new ToolStripMenuItem();
            this.menuEditCut = new ToolStripMenuItem();
            this.menuEditCopy = new ToolStripMenuItem();
            this.menuEditPaste = new ToolStripMenuItem();
            this.menuEditDelete = new ToolStripMenuItem();
            this.menuEditClear = new ToolStripMenuItem();
            this.menuEditClearResult = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuEditFind = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.menuEditSelectAll = new ToolStripMenuItem();
            this.menuInsert = new ToolStripMenuItem();
            this.menuInsertComment = new ToolStripMenuItem();
            this.menuInsertBlock = new ToolStripMenuItem();
            this.menuInsertVariable = new ToolStripMenuItem();
            this.menuInsertProperties = new ToolStripMenuItem();
            this.menuInsertMethod = new ToolStripMenuItem();
            this.menuInsertClass = new ToolStripMenuItem();
            this.menuInsertStruct = new ToolStripMenuItem();
            this.menuInsertInterface = new ToolStripMenuItem();
            this.menuInsertUsing = new ToolStripMenuItem();
            this.menuInsertNamespace = new ToolStripMenuItem();
            this.menuCompile = new ToolStripMenuItem();
            this.menuCompileBuild = new ToolStripMenuItem();
            this.menuCompileRun = new ToolStripMenuItem();
            this.menuLibrary = new ToolStripMenuItem();
            this.menuLibraryAdd = new ToolStripMenuItem();
            this.menuLibraryLibrary = new ToolStripMenuItem();
            this.menuTools = new ToolStripMenuItem();
            this.menuToolsOptions = new ToolStripMenuItem();
            this.menuToolsHistory = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.menuToolsOutputDir = new ToolStripMenuItem();
            this.menuToolsDeleteUntitled = new ToolStripMenuItem();
            this.menuHelp = new ToolStripMenuItem();
            this.menuHelpHelp = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.menuHelpWebSite = new ToolStripMenuItem();
            this.menuHelpUpdate = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.menuHelpAbout = new ToolStripMenuItem();
            this.statusStripJetCSharp = new StatusStrip();
            this.toolStatusLabel = new ToolStripStatusLabel();
            this.groupBoxCode = new GroupBox();
            this.textBoxCode = new TextBox();
            this.textBoxFile = new TextBox();
            this.labelIsChanged = new Label();
            this.tabControlJetCSharp = new TabControl();
            this.tabPageCompile = new TabPage();
            this.textBoxResult = new TextBox();
            this.buttonRun = new Button();
            this.tabPageOptions = new TabPage();
            this.buttonRefRemove = new Button();
            this.buttonRefAdd = new Button();
            this.listBoxReference = new ListBox();
            this.checkBoxUnsafe = new CheckBox();
            this.checkBoxChecked = new CheckBox();
            this.checkBoxOptimize = new CheckBox();
            this.checkBoxDebug = new CheckBox();
            this.textBoxOutputFile = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.comboBoxWarningLevel = new ComboBox();
            this.comboBoxPlatform = new ComboBox();
            this.comboBoxTarget = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.openFileDialogCode = new OpenFileDialog();
            this.saveFileDialogCode = new SaveFileDialog();
            this.toolTipJetCSharp = new ToolTip(this.components);
            this.menuStripJetCSharp.SuspendLayout();
            this.statusStripJetCSharp.SuspendLayout();
            this.groupBoxCode.SuspendLayout();
            this.tabControlJetCSharp.SuspendLayout();
            this.tabPageCompile.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripJetCSharp
            // 
            this.menuStripJetCSharp.Items.AddRange(new ToolStripItem[] {
                this.menuFile,
                this.menuEdit,
                this.menuInsert,
                this.menuCompile,
                this.menuLibrary,
                this.menuTools,
                this.menuHelp});
            this.menuStripJetCSharp.Location = new Point(0, 0);
            this.menuStripJetCSharp.Name = "menuStripJetCSharp";
            this.menuStripJetCSharp.Size = new Size(534, 24);
            this.menuStripJetCSharp.TabIndex = 0;
            this.menuStripJetCSharp.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuFileNew,
                this.menuFileNewAs,
                this.menuFileOpen,
                this.menuFileSave,
                this.menuFileSaveAs,
                this.toolStripSeparator1,
                this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.ShortcutKeys = Keys.Control | Keys.N;
            this.menuFileNew.Size = new Size(155, 22);
            this.menuFileNew.Text = "&New";
            this.menuFileNew.Click += new EventHandler(this.MenuFileNew_Click);
            // 
            // menuFileNewAs
            // 
            this.menuFileNewAs.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuFileNewConsole,
                this.menuFileNewWindows});
            this.menuFileNewAs.Name = "menuFileNewAs";
            this.menuFileNewAs.Size = new Size(155, 22);
            this.menuFileNewAs.Text = "New As";
            // 
            // menuFileNewConsole
            // 
            this.menuFileNewConsole.Name = "menuFileNewConsole";
            this.menuFileNewConsole.Size = new Size(187, 22);
            this.menuFileNewConsole.Text = "Console Application";
            this.menuFileNewConsole.Click += new EventHandler(this.MenuFileNewConsole_Click);
            // 
            // menuFileNewWindows
            // 
            this.menuFileNewWindows.Name = "menuFileNewWindows";
            this.menuFileNewWindows.Size = new Size(187, 22);
            this.menuFileNewWindows.Text = "Windows Application";
            this.menuFileNewWindows.Click += new EventHandler(this.MenuFileNewWindows_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.ShortcutKeys = Keys.Control | Keys.O;
            this.menuFileOpen.Size = new Size(155, 22);
            this.menuFileOpen.Text = "&Open...";
            this.menuFileOpen.Click += new EventHandler(this.MenuFileOpen_Click);
            // 
            // menuFileSave
            // 
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.ShortcutKeys = Keys.Control | Keys.S;
            this.menuFileSave.Size = new Size(155, 22);
            this.menuFileSave.Text = "&Save";
            this.menuFileSave.Click += new EventHandler(this.MenuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new Size(155, 22);
            this.menuFileSaveAs.Text = "Save &As...";
            this.menuFileSaveAs.Click += new EventHandler(this.MenuFileSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(152, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new Size(155, 22);
            this.menuExit.Text = "E&xit";
            this.menuExit.Click += new EventHandler(this.MenuExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuEditCut,
                this.menuEditCopy,
                this.menuEditPaste,
                this.menuEditDelete,
                this.menuEditClear,
                this.menuEditClearResult,
                this.toolStripSeparator2,
                this.menuEditFind,
                this.toolStripSeparator3,
                this.menuEditSelectAll});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new Size(39, 20);
            this.menuEdit.Text = "&Edit";
            // 
            // menuEditCut
            // 
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.Size = new Size(177, 22);
            this.menuEditCut.Text = "Cu&t";
            this.menuEditCut.Click += new EventHandler(this.MenuEditCut_Click);
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.Size = new Size(177, 22);
            this.menuEditCopy.Text = "&Copy";
            this.menuEditCopy.Click += new EventHandler(this.MenuEditCopy_Click);
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.Size = new Size(177, 22);
            this.menuEditPaste.Text = "&Paste";
            this.menuEditPaste.Click += new EventHandler(this.MenuEditPaste_Click);
            // 
            // menuEditDelete
            // 
            this.menuEditDelete.Name = "menuEditDelete";
            this.menuEditDelete.Size = new Size(177, 22);
            this.menuEditDelete.Text = "De&lete";
            this.menuEditDelete.Click += new EventHandler(this.MenuEditDelete_Click);
            // 
            // menuEditClear
            // 
            this.menuEditClear.Name = "menuEditClear";
            this.menuEditClear.Size = new Size(177, 22);
            this.menuEditClear.Text = "Cl&ear All";
            this.menuEditClear.Click += new EventHandler(this.MenuEditClear_Click);
            // 
            // menuEditClearResult
            // 
            this.menuEditClearResult.Name = "menuEditClearResult";
            this.menuEditClearResult.Size = new Size(177, 22);
            this.menuEditClearResult.Text = "Clear Output Result";
            this.menuEditClearResult.Click += new EventHandler(this.MenuEditClearResult_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(174, 6);
            // 
            // menuEditFind
            // 
            this.menuEditFind.Name = "menuEditFind";
            this.menuEditFind.ShortcutKeys = Keys.Control | Keys.F;
            this.menuEditFind.Size = new Size(177, 22);
            this.menuEditFind.Text = "&Find...";
            this.menuEditFind.Click += new EventHandler(this.MenuEditFind_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(174, 6);
            // 
            // menuEditSelectAll
            // 
            this.menuEditSelectAll.Name = "menuEditSelectAll";
            this.menuEditSelectAll.ShortcutKeys = Keys.Control | Keys.A;
            this.menuEditSelectAll.Size = new Size(177, 22);
            this.menuEditSelectAll.Text = "Select &All";
            this.menuEditSelectAll.Click += new EventHandler(this.MenuEditSelectAll_Click);
            // 
            // menuInsert
            // 
            this.menuInsert.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuInsertComment,
                this.menuInsertBlock,
                this.menuInsertVariable,
                this.menuInsertProperties,
                this.menuInsertMethod,
                this.menuInsertClass,
                this.menuInsertStruct,
                this.menuInsertInterface,
                this.menuInsertUsing,
                this.menuInsertNamespace});
            this.menuInsert.Name = "menuInsert";
            this.menuInsert.Size = new Size(48, 20);
            this.menuInsert.Text = "Insert";
            // 
            // menuInsertComment
            // 
            this.menuInsertComment.Name = "menuInsertComment";
            this.menuInsertComment.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Space;
            this.menuInsertComment.Size = new Size(225, 22);
            this.menuInsertComment.Text = "Co&mment";
            this.menuInsertComment.Click += new EventHandler(this.MenuInsertComment_Click);
            // 
            // menuInsertBlock
            // 
            this.menuInsertBlock.Name = "menuInsertBlock";
            this.menuInsertBlock.ShortcutKeys = Keys.Control | Keys.Shift | Keys.B;
            this.menuInsertBlock.Size = new Size(225, 22);
            this.menuInsertBlock.Text = "Block";
            this.menuInsertBlock.Click += new EventHandler(this.MenuInsertBlock_Click);
            // 
            // menuInsertVariable
            // 
            this.menuInsertVariable.Name = "menuInsertVariable";
            this.menuInsertVariable.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
            this.menuInsertVariable.Size = new Size(225, 22);
            this.menuInsertVariable.Text = "&Variable...";
            this.menuInsertVariable.Click += new EventHandler(this.MenuInsertVariable_Click);
            // 
            // menuInsertProperties
            // 
            this.menuInsertProperties.Name = "menuInsertProperties";
            this.menuInsertProperties.ShortcutKeys = Keys.Control | Keys.Shift | Keys.P;
            this.menuInsertProperties.Size = new Size(225, 22);
            this.menuInsertProperties.Text = "Properties...";
            this.menuInsertProperties.Click += new EventHandler(this.MenuInsertProperties_Click);
            // 
            // menuInsertMethod
            // 
            this.menuInsertMethod.Name = "menuInsertMethod";
            this.menuInsertMethod.ShortcutKeys = Keys.Control | Keys.Shift | Keys.M;
            this.menuInsertMethod.Size = new Size(225, 22);
            this.menuInsertMethod.Text = "Method...";
            this.menuInsertMethod.Click += new EventHandler(this.MenuInsertMethod_Click);
            // 
            // menuInsertClass
            // 
            this.menuInsertClass.Name = "menuInsertClass";
            this.menuInsertClass.ShortcutKeys = Keys.Control | Keys.Shift | Keys.C;
            this.menuInsertClass.Size = new Size(225, 22);
            this.menuInsertClass.Text = "&Class...";
            this.menuInsertClass.Click += new EventHandler(this.MenuInsertClass_Click);
            // 
            // menuInsertStruct
            // 
            this.menuInsertStruct.Name = "menuInsertStruct";
            this.menuInsertStruct.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            this.menuInsertStruct.Size = new Size(225, 22);
            this.menuInsertStruct.Text = "Struct...";
            this.menuInsertStruct.Click += new EventHandler(this.MenuInsertStruct_Click);
            // 
            // menuInsertInterface
            // 
            this.menuInsertInterface.Name = "menuInsertInterface";
            this.menuInsertInterface.ShortcutKeys = Keys.Control | Keys.Shift | Keys.I;
            this.menuInsertInterface.Size = new Size(225, 22);
            this.menuInsertInterface.Text = "Interface...";
            this.menuInsertInterface.Click += new EventHandler(this.MenuInsertInterface_Click);
            // 
            // menuInsertUsing
            // 
            this.menuInsertUsing.Name = "menuInsertUsing";
            this.menuInsertUsing.ShortcutKeys = Keys.Control | Keys.Shift | Keys.U;
            this.menuInsertUsing.Size = new Size(225, 22);
            this.menuInsertUsing.Text = "Using...";
            this.menuInsertUsing.Click += new EventHandler(this.MenuInsertUsing_Click);
            // 
            // menuInsertNamespace
            // 
            this.menuInsertNamespace.Name = "menuInsertNamespace";
            this.menuInsertNamespace.ShortcutKeys = Keys.Control | Keys.Shift | Keys.N;
            this.menuInsertNamespace.Size = new Size(225, 22);
            this.menuInsertNamespace.Text = "Namespace...";
            this.menuInsertNamespace.Click += new EventHandler(this.MenuInsertNamespace_Click);
            // 
            // menuCompile
            // 
            this.menuCompile.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuCompileBuild,
                this.menuCompileRun});
            this.menuCompile.Name = "menuCompile";
            this.menuCompile.Size = new Size(64, 20);
            this.menuCompile.Text = "&Compile";
            // 
            // menuCompileBuild
            // 
            this.menuCompileBuild.Name = "menuCompileBuild";
            this.menuCompileBuild.ShortcutKeys = Keys.F5;
            this.menuCompileBuild.Size = new Size(141, 22);
            this.menuCompileBuild.Text = "&Build";
            this.menuCompileBuild.Click += new EventHandler(this.MenuCompileBuild_Click);
            // 
            // menuCompileRun
            // 
            this.menuCompileRun.Name = "menuCompileRun";
            this.menuCompileRun.ShortcutKeys = Keys.Control | Keys.F5;
            this.menuCompileRun.Size = new Size(141, 22);
            this.menuCompileRun.Text = "&Run";
            this.menuCompileRun.Click += new EventHandler(this.MenuCompileRun_Click);
            // 
            // menuLibrary
            // 
            this.menuLibrary.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuLibraryAdd,
                this.menuLibraryLibrary});
            this.menuLibrary.Name = "menuLibrary";
            this.menuLibrary.Size = new Size(55, 20);
            this.menuLibrary.Text = "&Library";
            // 
            // menuLibraryAdd
            // 
            this.menuLibraryAdd.Name = "menuLibraryAdd";
            this.menuLibraryAdd.ShortcutKeys = Keys.Control | Keys.T;
            this.menuLibraryAdd.Size = new Size(209, 22);
            this.menuLibraryAdd.Text = "&Add to Library...";
            this.menuLibraryAdd.Click += new EventHandler(this.MenuLibraryAdd_Click);
            // 
            // menuLibraryLibrary
            // 
            this.menuLibraryLibrary.Name = "menuLibraryLibrary";
            this.menuLibraryLibrary.ShortcutKeys = Keys.Control | Keys.L;
            this.menuLibraryLibrary.Size = new Size(209, 22);
            this.menuLibraryLibrary.Text = "&Library Manager...";
            this.menuLibraryLibrary.Click += new EventHandler(this.MenuLibraryLibrary_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuToolsOptions,
                this.menuToolsHistory,
                this.toolStripSeparator4,
                this.menuToolsOutputDir,
                this.menuToolsDeleteUntitled});
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new Size(48, 20);
            this.menuTools.Text = "&Tools";
            // 
            // menuToolsOptions
            // 
            this.menuToolsOptions.Name = "menuToolsOptions";
            this.menuToolsOptions.Size = new Size(198, 22);
            this.menuToolsOptions.Text = "&Options...";
            this.menuToolsOptions.Click += new EventHandler(this.MenuToolsOptions_Click);
            // 
            // menuToolsHistory
            // 
            this.menuToolsHistory.Name = "menuToolsHistory";
            this.menuToolsHistory.ShortcutKeys = Keys.Control | Keys.H;
            this.menuToolsHistory.Size = new Size(198, 22);
            this.menuToolsHistory.Text = "&History...";
            this.menuToolsHistory.Click += new EventHandler(this.MenuToolsHistory_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(195, 6);
            // 
            // menuToolsOutputDir
            // 
            this.menuToolsOutputDir.Name = "menuToolsOutputDir";
            this.menuToolsOutputDir.Size = new Size(198, 22);
            this.menuToolsOutputDir.Text = "Open Output Directory";
            this.menuToolsOutputDir.Click += new EventHandler(this.MenuToolsOutputDir_Click);
            // 
            // menuToolsDeleteUntitled
            // 
            this.menuToolsDeleteUntitled.Name = "menuToolsDeleteUntitled";
            this.menuToolsDeleteUntitled.Size = new Size(198, 22);
            this.menuToolsDeleteUntitled.Text = "Delete Untitled Exe Files";
            this.menuToolsDeleteUntitled.Click += new EventHandler(this.MenuToolsDeleteUntitled_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
                this.menuHelpHelp,
                this.toolStripSeparator5,
                this.menuHelpWebSite,
                this.menuHelpUpdate,
                this.toolStripSeparator6,
                this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new Size(44, 20);
            this.menuHelp.Text = "&Help";
            // 
            // menuHelpHelp
            // 
            this.menuHelpHelp.Name = "menuHelpHelp";
            this.menuHelpHelp.ShortcutKeys = Keys.F1;
            this.menuHelpHelp.Size = new Size(171, 22);
            this.menuHelpHelp.Text = "&User Help";
            this.menuHelpHelp.Click += new EventHandler(this.MenuHelpHelp_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(168, 6);
            // 
            // menuHelpWebSite
            // 
            this.menuHelpWebSite.Name = "menuHelpWebSite";
            this.menuHelpWebSite.Size = new Size(171, 22);
            this.menuHelpWebSite.Text = "&Web Site";
            this.menuHelpWebSite.Click += new EventHandler(this.MenuHelpWebSite_Click);
            // 
            // menuHelpUpdate
            // 
            this.menuHelpUpdate.Name = "menuHelpUpdate";
            this.menuHelpUpdate.Size = new Size(171, 22);
            this.menuHelpUpdate.Text = "Check for &Updates";
            this.menuHelpUpdate.Click += new EventHandler(this.MenuHelpUpdate_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(168, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new Size(171, 22);
            this.menuHelpAbout.Text = "&About JetC#";
            this.menuHelpAbout.Click += new EventHandler(this.MenuHelpAbout_Click);
            // 
            // statusStripJetCSharp
            // 
            this.statusStripJetCSharp.Items.AddRange(new ToolStripItem[] {
                this.toolStatusLabel});
            this.statusStripJetCSharp.Location = new Point(0, 392);
            this.statusStripJetCSharp.Name = "statusStripJetCSharp";
            this.statusStripJetCSharp.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.statusStripJetCSharp.Size = new Size(534, 22);
            this.statusStripJetCSharp.TabIndex = 5;
            this.statusStripJetCSharp.Text = "statusStrip1";
            // 
            // toolStatusLabel
            // 
            this.toolStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStatusLabel.Name = "toolStatusLabel";
            this.toolStatusLabel.Size = new Size(0, 17);
            // 
            // groupBoxCode
            // 
            this.groupBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxCode.Controls.Add(this.textBoxCode);
            this.groupBoxCode.Location = new Point(2, 48);
            this.groupBoxCode.Name = "groupBoxCode";
            this.groupBoxCode.Size = new Size(530, 227);
            this.groupBoxCode.TabIndex = 1;
            this.groupBoxCode.TabStop = false;
            // 
            // textBoxCode
            // 
            this.textBoxCode.AcceptsTab = true;
            this.textBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxCode.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.textBoxCode.Location = new Point(5, 12);
            this.textBoxCode.Multiline = true;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.ScrollBars = ScrollBars.Both;
            this.textBoxCode.Size = new Size(520, 208);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.TextChanged += new EventHandler(this.TextBoxCode_TextChanged);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxFile.BackColor = Color.WhiteSmoke;
            this.textBoxFile.BorderStyle = BorderStyle.None;
            this.textBoxFile.Location = new Point(17, 33);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new Size(512, 13);
            this.textBoxFile.TabIndex = 4;
            this.textBoxFile.TabStop = false;
            // 
            // labelIsChanged
            // 
            this.labelIsChanged.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.labelIsChanged.Location = new Point(2, 34);
            this.labelIsChanged.Name = "labelIsChanged";
            this.labelIsChanged.Size = new Size(13, 15);
            this.labelIsChanged.TabIndex = 3;
            this.labelIsChanged.Text = "*";
            this.labelIsChanged.Visible = false;
            // 
            // tabControlJetCSharp
            // 
            this.tabControlJetCSharp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControlJetCSharp.Controls.Add(this.tabPageCompile);
            this.tabControlJetCSharp.Controls.Add(this.tabPageOptions);
            this.tabControlJetCSharp.Location = new Point(2, 277);
            this.tabControlJetCSharp.Name = "tabControlJetCSharp";
            this.tabControlJetCSharp.SelectedIndex = 0;
            this.tabControlJetCSharp.Size = new Size(530, 115);
            this.tabControlJetCSharp.TabIndex = 2;
            // 
            // tabPageCompile
            // 
            this.tabPageCompile.Controls.Add(this.textBoxResult);
            this.tabPageCompile.Controls.Add(this.buttonRun);
            this.tabPageCompile.Location = new Point(4, 22);
            this.tabPageCompile.Name = "tabPageCompile";
            this.tabPageCompile.Padding = new Padding(3);
            this.tabPageCompile.Size = new Size(522, 89);
            this.tabPageCompile.TabIndex = 0;
            this.tabPageCompile.Text = "Compile";
            this.tabPageCompile.UseVisualStyleBackColor = true;
            // 
            // textBoxResult
            // 
            this.textBoxResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxResult.BackColor = Color.White;
            this.textBoxResult.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.textBoxResult.Location = new Point(85, 6);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.ScrollBars = ScrollBars.Both;
            this.textBoxResult.Size = new Size(431, 77);
            this.textBoxResult.TabIndex = 9;
            this.toolTipJetCSharp.SetToolTip(this.textBoxResult, "Compile output result");
            // 
            // buttonRun
            // 
            this.buttonRun.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRun.Location = new Point(7, 10);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new Size(70, 38);
            this.buttonRun.TabIndex = 8;
            this.buttonRun.Text = "&Run";
            this.toolTipJetCSharp.SetToolTip(this.buttonRun, "Build and Run Code");
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new EventHandler(this.ButtonRun_Click);
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.buttonRefRemove);
            this.tabPageOptions.Controls.Add(this.buttonRefAdd);
            this.tabPageOptions.Controls.Add(this.listBoxReference);
            this.tabPageOptions.Controls.Add(this.checkBoxUnsafe);
            this.tabPageOptions.Controls.Add(this.checkBoxChecked);
            this.tabPageOptions.Controls.Add(this.checkBoxOptimize);
            this.tabPageOptions.Controls.Add(this.checkBoxDebug);
            this.tabPageOptions.Controls.Add(this.textBoxOutputFile);
            this.tabPageOptions.Controls.Add(this.label5);
            this.tabPageOptions.Controls.Add(this.label4);
            this.tabPageOptions.Controls.Add(this.comboBoxWarningLevel);
            this.tabPageOptions.Controls.Add(this.comboBoxPlatform);
            this.tabPageOptions.Controls.Add(this.comboBoxTarget);
            this.tabPageOptions.Controls.Add(this.label3);
            this.tabPageOptions.Controls.Add(this.label2);
            this.tabPageOptions.Controls.Add(this.label1);
            this.tabPageOptions.Location = new Point(4, 22);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Padding = new Padding(3);
            this.tabPageOptions.Size = new Size(522, 89);
            this.tabPageOptions.TabIndex = 1;
            this.tabPageOptions.Text = "Options";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // buttonRefRemove
            // 
            this.buttonRefRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRefRemove.AutoSize = true;
            this.buttonRefRemove.Location = new Point(492, 3);
            this.buttonRefRemove.Name = "buttonRefRemove";
            this.buttonRefRemove.Size = new Size(23, 23);
            this.buttonRefRemove.TabIndex = 15;
            this.buttonRefRemove.Text = "-";
            this.toolTipJetCSharp.SetToolTip(this.buttonRefRemove, "Remove reference");
            this.buttonRefRemove.UseVisualStyleBackColor = true;
            this.buttonRefRemove.Click += new EventHandler(this.ButtonRefRemove_Click);
            // 
            // buttonRefAdd
            // 
            this.buttonRefAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonRefAdd.AutoSize = true;
            this.buttonRefAdd.Location = new Point(467, 3);
            this.buttonRefAdd.Name = "buttonRefAdd";
            this.buttonRefAdd.Size = new Size(23, 23);
            this.buttonRefAdd.TabIndex = 14;
            this.buttonRefAdd.Text = "+";
            this.toolTipJetCSharp.SetToolTip(this.buttonRefAdd, "Add reference");
            this.buttonRefAdd.UseVisualStyleBackColor = true;
            this.buttonRefAdd.Click += new EventHandler(this.ButtonRefAdd_Click);
            // 
            // listBoxReference
            // 
            this.listBoxReference.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxReference.FormattingEnabled = true;
            this.listBoxReference.Location = new Point(376, 28);
            this.listBoxReference.Name = "listBoxReference";
            this.listBoxReference.Size = new Size(140, 56);
            this.listBoxReference.TabIndex = 13;
            this.toolTipJetCSharp.SetToolTip(this.listBoxReference, "References list added to assembly");
            // 
            // checkBoxUnsafe
            // 
            this.checkBoxUnsafe.AutoSize = true;
            this.checkBoxUnsafe.Location = new Point(301, 36);
            this.checkBoxUnsafe.Name = "checkBoxUnsafe";
            this.checkBoxUnsafe.Size = new Size(60, 17);
            this.checkBoxUnsafe.TabIndex = 11;
            this.checkBoxUnsafe.Text = "Unsafe";
            this.toolTipJetCSharp.SetToolTip(this.checkBoxUnsafe, "C# compiler /Unsafe switch, Add unsafe code to application");
            this.checkBoxUnsafe.UseVisualStyleBackColor = true;
            // 
            // checkBoxChecked
            // 
            this.checkBoxChecked.AutoSize = true;
            this.checkBoxChecked.Location = new Point(226, 64);
            this.checkBoxChecked.Name = "checkBoxChecked";
            this.checkBoxChecked.Size = new Size(69, 17);
            this.checkBoxChecked.TabIndex = 9;
            this.checkBoxChecked.Text = "Checked";
            this.toolTipJetCSharp.SetToolTip(this.checkBoxChecked, "C# compiler /Checked switch, Check overflow");
            this.checkBoxChecked.UseVisualStyleBackColor = true;
            // 
            // checkBoxOptimize
            // 
            this.checkBoxOptimize.AutoSize = true;
            this.checkBoxOptimize.Location = new Point(301, 64);
            this.checkBoxOptimize.Name = "checkBoxOptimize";
            this.checkBoxOptimize.Size = new Size(66, 17);
            this.checkBoxOptimize.TabIndex = 10;
            this.checkBoxOptimize.Text = "Optimize";
            this.toolTipJetCSharp.SetToolTip(this.checkBoxOptimize, "C# compiler /Optimize switch, Optimize assembly IL code");
            this.checkBoxOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Location = new Point(162, 64);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new Size(58, 17);
            this.checkBoxDebug.TabIndex = 8;
            this.checkBoxDebug.Text = "Debug";
            this.toolTipJetCSharp.SetToolTip(this.checkBoxDebug, "C# compiler /Debug switch, Add debug information to output assembly");
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.Location = new Point(76, 6);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.ReadOnly = true;
            this.textBoxOutputFile.Size = new Size(285, 20);
            this.textBoxOutputFile.TabIndex = 1;
            this.toolTipJetCSharp.SetToolTip(this.textBoxOutputFile, "Output created file");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(374, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(68, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "References :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Output File :";
            // 
            // comboBoxWarningLevel
            // 
            this.comboBoxWarningLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWarningLevel.FormattingEnabled = true;
            this.comboBoxWarningLevel.Items.AddRange(new object[] {
                "0",
                "1",
                "2",
                "3",
                "4"});
            this.comboBoxWarningLevel.Location = new Point(240, 34);
            this.comboBoxWarningLevel.Name = "comboBoxWarningLevel";
            this.comboBoxWarningLevel.Size = new Size(44, 21);
            this.comboBoxWarningLevel.TabIndex = 7;
            // 
            // comboBoxPlatform
            // 
            this.comboBoxPlatform.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPlatform.FormattingEnabled = true;
            this.comboBoxPlatform.Items.AddRange(new object[] {
                "AnyCPU",
                "x86",
                "x64",
                "Itanium"});
            this.comboBoxPlatform.Location = new Point(63, 62);
            this.comboBoxPlatform.Name = "comboBoxPlatform";
            this.comboBoxPlatform.Size = new Size(75, 21);
            this.comboBoxPlatform.TabIndex = 5;
            // 
            // comboBoxTarget
            // 
            this.comboBoxTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTarget.FormattingEnabled = true;
            this.comboBoxTarget.Items.AddRange(new object[] {
                "EXE",
                "WinEXE",
                "Library"});
            this.comboBoxTarget.Location = new Point(63, 34);
            this.comboBoxTarget.Name = "comboBoxTarget";
            this.comboBoxTarget.Size = new Size(75, 21);
            this.comboBoxTarget.TabIndex = 3;
            this.comboBoxTarget.SelectedIndexChanged += new EventHandler(this.ComboBoxTarget_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(152, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Warning Level :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Platform :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Target :";
            // 
            // openFileDialogCode
            // 
            this.openFileDialogCode.Filter = "C# Files (*.cs, *.csharp)|*.cs;*.csharp|All Files (*.*)|*.*";
            this.openFileDialogCode.Title = "Open C# File";
            // 
            // saveFileDialogCode
            // 
            this.saveFileDialogCode.Filter = "C# Files (*.cs, *.csharp)|*.cs;*.csharp|All Files (*.*)|*.*";
            this.saveFileDialogCode.Title = "Save C# File";
            // 
            // FormJetCSharp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(534, 414);
            this.Controls.Add(this.tabControlJetCSharp);
            this.Controls.Add(this.labelIsChanged);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.groupBoxCode);
            this.Controls.Add(this.statusStripJetCSharp);
            this.Controls.Add(this.menuStripJetCSharp);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripJetCSharp;
            this.MinimumSize = new Size(550, 450);
            this.Name = "FormJetCSharp";
            this.Text = "Fenvevel JetC#";
            this.FormClosing += new FormClosingEventHandler(this.FormJetCSharp_FormClosing);
            this.Load += new EventHandler(this.FormJetCSharp_Load);
            this.menuStripJetCSharp.ResumeLayout(false);
            this.menuStripJetCSharp.PerformLayout();
            this.statusStripJetCSharp.ResumeLayout(false);
            this.statusStripJetCSharp.PerformLayout();
            this.groupBoxCode.ResumeLayout(false);
            this.groupBoxCode.PerformLayout();
            this.tabControlJetCSharp.ResumeLayout(false);
            this.tabPageCompile.ResumeLayout(false);
            this.tabPageCompile.PerformLayout();
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        public FormJetCSharp()
        {
            InitializeComponent();
        }

        #endregion

        #region Basic overriding for main form function

        private void FormJetCSharp_Load(object sender, EventArgs e)
        {
            // Window placement and the editor font come from saved settings before the first
            // document is created.
            LoadSettings();
            SetOptions();

            fileNumber = 0;

            frmSearch = null;

            textBoxCode.Focus();
            // Runs the New handler. Nothing is unsaved yet, so NewFile runs directly, fileNumber
            // becomes 1 and the document is named Untitled-1. After that the default EXE options
            // and references are set.
            NewDocument(false);

            // Build and Run assume both objects exist, and they are assigned only here.
            JetCSharpCodeProvider = new CSharpCodeProvider();
            JetCSharpCompilerParameters = new CompilerParameters();

            // The library folder is created up front if it is absent; its path comes from Program.
            if (!Directory.Exists(Program.GetLibraryFolderName()))
            {
                Directory.CreateDirectory(Program.GetLibraryFolderName());
            }

            // The editor starts empty, so the commands that need text stay off until TextChanged
            // turns them on.
            DefaultDisable();
        }

        private void FormJetCSharp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing reuses the New handler's prompt. With no unsaved changes, or after No or a
            // successful save, the editor is reset to a new untitled document before the window
            // goes.
            menuFileNew.PerformClick();
            e.Cancel = labelIsChanged.Visible;
            if (!e.Cancel)
            {
                // Layout is stored only when the close actually proceeds.
                SaveLayout();
            }
        }

        #endregion

        #region Basic function

        private void LoadSettings()
        {
            // Restores the placement that SaveLayout stored in the user settings.
            DesktopLocation = Settings.Default.Location;
            Size = Settings.Default.Size;
            WindowState = Settings.Default.WindowState;
        }

        private void SaveLayout()
        {
            // A minimized window's position and size are not stored, so the next start restores
            // the last normal or maximized layout.
            if (WindowState != FormWindowState.Minimized)
            {
                Settings.Default.Location = DesktopLocation;
                Settings.Default.Size = Size;
                Settings.Default.WindowState = WindowState;

                Settings.Default.Save();
            }
        }

        private void SetOptions()
        {
            // Called again after the Options dialog returns OK, so font and result word-wrap
            // changes apply without a restart.
            textBoxCode.Font = Settings.Default.Font;
            textBoxResult.WordWrap = Settings.Default.ResultWordWrap;
        }

        private void DefaultDisable()
        {
            // This is the same list of controls that TextBoxCode_TextChanged switches on, so the
            // two lists must stay in step when commands are added.
            buttonRun.Enabled = menuCompileBuild.Enabled = menuCompileRun.Enabled =
            menuEditFind.Enabled = menuFileSave.Enabled = menuFileSaveAs.Enabled =
            menuEditCut.Enabled = menuEditCopy.Enabled = menuEditDelete.Enabled =
            menuEditClear.Enabled = menuEditSelectAll.Enabled = menuLibraryAdd.Enabled =
            false;
        }

        #endregion

        #region Help menu

        private void MenuHelpHelp_Click(object sender, EventArgs e)
        {
            // Shows Help.htm from the program's start folder in the FormHelp window.
            FormHelp.ShowHelpFile(this, "JetC# Help", Path.Combine(Application.StartupPath, "Help.htm"));
        }

        private void MenuHelpWebSite_Click(object sender, EventArgs e)
        {
            ZalsaRixInternet.ZalsaRixWebSite();
        }

        private void MenuHelpUpdate_Click(object sender, EventArgs e)
        {
            ZalsaRixInternet.ZalsaRixPage("jetcsharp");
        }

        private void MenuHelpAbout_Click(object sender, EventArgs e)
        {
            ZalsaRixLicense license = ZalsaRixLicense.Free;
            // The runtime version from Environment.Version is shown as the framework text in the
            // About box.
            FormAbout.Show(this, "JetC#", Application.ProductVersion, "2010", Resources.JetCSharp.ToBitmap(),
                license, ".NET Framework " + Environment.Version.ToString());
        }

        #endregion

        #region File

        private void MenuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Exit goes through the same save prompt.
            Close();
        }

        /// <summary>
        /// Shared prompt logic. Choosing Cancel, or Yes and then cancelling the save dialog or a
        /// save that fails, leaves the document and its "*" unchanged. FormClosing, NewDocument
        /// and MenuFileNewWindows_Click detect this by rechecking labelIsChanged.Visible afterwards.
        /// </summary>
        private void MenuFileNew_Click(object sender, EventArgs e)
        {
            // Only a document with unsaved changes gets the prompt; otherwise NewFile runs at
            // once.
            if (labelIsChanged.Visible)
            {
                DialogResult dialog = MessageBox.Show("Do you want to save \"" + textBoxFile.Text + "\"?",
                "Unsaved file", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (dialog == DialogResult.Yes)
                {
                    // An untitled document needs a path first. Cancelling the save dialog skips
                    // both the save and NewFile.
                    if (isNewFile)
                    {
                        if (SaveFileDialog())
                        {
                            SaveFile();

                            // SaveFile hides the "*" only after a successful write, so a failed
                            // save keeps the current text.
                            if (!labelIsChanged.Visible)
                            {
                                NewFile();
                            }
                        }
                    }
                    else
                    {
                        SaveFile();

                        if (!labelIsChanged.Visible)
                        {
                            NewFile();
                        }
                    }
                }
                else if (dialog == DialogResult.No)
                {
                    NewFile();
                }
            }
            else
            {
                NewFile();
            }

            // Focus returns to the editor whichever way the prompt ended.
            textBoxCode.Focus();
        }

        /// <summary>
        /// Same save prompt as New, followed by the open dialog. Cancel, or a save that was
        /// cancelled or failed, stops before the open dialog is shown.
        /// </summary>
        private void MenuFileOpen_Click(object sender, EventArgs e)
        {
            if (labelIsChanged.Visible)
            {
                DialogResult dialog = MessageBox.Show("Do you want to save \"" + textBoxFile.Text + "\"?", 
                    "Unsaved file", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (dialog == DialogResult.Yes)
                {
                    if (isNewFile)
                    {
                        if (SaveFileDialog())
                        {
                            SaveFile();

                            if (!labelIsChanged.Visible)
                            {
                                NewFile();
                            }
                        }
                    }
                    else
                    {
                        SaveFile();

                        if (!labelIsChanged.Visible)
                        {
                            NewFile();
                        }
                    }
                }
                else if (dialog == DialogResult.No)
                {
                    NewFile();
                }
                // Reached after any answer. The "*" is still visible only after Cancel or an
                // unsuccessful save, and then the open dialog is skipped.
                if (!labelIsChanged.Visible)
                {
                    OpenFile();
                }
            }
            else
            {
                // A fresh untitled document is made before the dialog. If the open dialog is
                // cancelled, an empty Untitled-N replaces the old text, and fileNumber has still
                // advanced.
                NewFile();

                OpenFile();
            }

            textBoxCode.Focus();
        }

        private void MenuFileSave_Click(object sender, EventArgs e)
        {
            // There are four cases. Unsaved and untitled asks for a path, then writes. Unsaved
            // with a path writes directly. Untitled with no changes goes to Save As. A saved file
            // with no changes is written again anyway.
            if (labelIsChanged.Visible)
            {
                if (isNewFile)
                {
                    if (SaveFileDialog())
                    {
                        SaveFile();
                    }
                }
                else
                {
                    SaveFile();
                }
            }
            else if (isNewFile)
            {
                // PerformClick runs MenuFileSaveAs_Click, which always shows the dialog.
                menuFileSaveAs.PerformClick();
            }
            else
            {
                SaveFile();
            }

            textBoxCode.Focus();
        }

        private void MenuFileSaveAs_Click(object sender, EventArgs e)
        {
            // Always asks for a path, even for a saved file. SaveFileDialog puts the chosen path
            // in textBoxFile before SaveFile writes to it.
            if (SaveFileDialog())
            {
                SaveFile();
            }

            textBoxCode.Focus();
        }

        private void NewFile()
        {
            // Setting Text raises TextChanged, which shows the "*". The next line hides it again,
            // so this order leaves the new document marked as unchanged.
            textBoxCode.Text = string.Empty;
            labelIsChanged.Visible = false;

            // Old build output is cleared so it is not read as belonging to the new document.
            ClearCompileResult();

            isNewFile = true;
            // Incremented before use, so the first call after Load yields Untitled-1.
            fileNumber++;
            textBoxFile.Text = UNTITLEDFILENAME + fileNumber.ToString();

            // For an untitled document the output name is the display name plus .exe or .dll, for
            // example Untitled-1.exe.
            ShowOutputFileName();

            toolStatusLabel.Text = "New document";
        }

        private bool SaveFileDialog()
        {
            // An untitled document pre-fills the dialog with its Untitled-N name; a saved one
            // keeps whatever name the dialog last held.
            if (isNewFile)
            {
                saveFileDialogCode.FileName = UNTITLEDFILENAME + fileNumber.ToString();
            }
            // Returns true only on OK. textBoxFile then holds the chosen path before anything is
            // written, so SaveFile and later builds use it.
            if (saveFileDialogCode.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = saveFileDialogCode.FileName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the text to the path in textBoxFile and, once it is written, marks the document
        /// as saved.
        /// </summary>
        private void SaveFile()
        {
            // FileMode.Create overwrites an existing file completely. A write that fails is
            // reported, and the document stays marked unsaved.
            try
            {
                // Writes UTF-8, the same encoding OpenFile reads with.
                using (FileStream stream = new FileStream(textBoxFile.Text, FileMode.Create, FileAccess.Write, FileShare.None))
                using (StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.UTF8))
                {
                    writer.Write(textBoxCode.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // isNewFile turns false only here and in OpenFile. From then on, builds compile the
            // file on disk and put the output next to it.
            isNewFile = false;
            labelIsChanged.Visible = false;

            // The output name is recomputed from the new path, for example src\App.cs gives
            // src\App.exe.
            ShowOutputFileName();
        }

        private void OpenFile()
        {
            if (openFileDialogCode.ShowDialog() == DialogResult.OK)
            {
                FileStream stream = new FileStream(openFileDialogCode.FileName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8);
                // This assignment raises TextChanged and shows the "*". It is hidden a few lines
                // below so that a freshly opened file counts as unchanged.
                textBoxCode.Text = reader.ReadToEnd();
                reader.Close();
                stream.Close();

                labelIsChanged.Visible = false;
                isNewFile = false;
                // The path is set before ShowOutputFileName, which derives the output name from
                // it.
                textBoxFile.Text = openFileDialogCode.FileName;

                ShowOutputFileName();
            }
        }

        #endregion

        #region New As

        private void MenuFileNewConsole_Click(object sender, EventArgs e)
        {
            // NewDocument runs the New prompt and, unless the prompt leaves unsaved changes,
            // resets the options and writes the console template.
            NewDocument(true);

            textBoxCode.Focus();
        }

        private void MenuFileNewWindows_Click(object sender, EventArgs e)
        {
            // Same prompt as New. The template below is written only if the prompt left no unsaved
            // changes.
            menuFileNew.PerformClick();
            if (!labelIsChanged.Visible)
            {
                // Index 1 is WinEXE. Setting it raises SelectedIndexChanged, which refreshes the
                // output name, still ending in .exe.
                comboBoxTarget.SelectedIndex = 1;
                comboBoxPlatform.SelectedIndex = 0;
                // Index 4 is warning level 4, since the list holds 0 to 4 in order.
                comboBoxWarningLevel.SelectedIndex = 4;
                checkBoxDebug.Checked = false;
                checkBoxOptimize.Checked = false;
                checkBoxChecked.Checked = false;
                checkBoxUnsafe.Checked = false;

                // The list is rebuilt from scratch so references from the previous document do not
                // carry over. The template's Form and Application types need
                // System.Windows.Forms.dll, and Drawing is added with it.
                listBoxReference.Items.Clear();
                listBoxReference.Items.Add("System.dll");
                listBoxReference.Items.Add("System.Data.dll");
                listBoxReference.Items.Add("System.Drawing.dll");
                listBoxReference.Items.Add("System.Xml.dll");
                listBoxReference.Items.Add("System.Windows.Forms.dll");

                // Each assignment raises TextChanged, so the new template shows the "*" and
                // enables the build and save commands.
                textBoxCode.Text = "using System;\r\n";
                textBoxCode.Text += "using System.Drawing;\r\n";
                textBoxCode.Text += "using System.Windows.Forms;\r\n";
                textBoxCode.Text += "\r\n";
                textBoxCode.Text += "public class App1\r\n";
                textBoxCode.Text += "{\r\n";
                textBoxCode.Text += "private static void Main()\r\n";
                textBoxCode.Text += "{\r\n";
                textBoxCode.Text += "Application.Run(new AppWin());\r\n";
                textBoxCode.Text += "}\r\n";
                textBoxCode.Text += "}\r\n";
                textBoxCode.Text += "\r\n";
                textBoxCode.Text += "public class AppWin : Form\r\n";
                textBoxCode.Text += "{\r\n";
                textBoxCode.Text += "}";

                toolStatusLabel.Text = "New windows application";
            }
        }

        private void NewDocument(bool withTemplate )
        {
            // Shared by Load and the Console command: the New prompt decides whether the reset
            // below happens.
            menuFileNew.PerformClick();
                
            if (!labelIsChanged.Visible)
            {
                // Index 0 is EXE. Changing it refreshes the output name through
                // ComboBoxTarget_SelectedIndexChanged.
                comboBoxTarget.SelectedIndex = 0;
                comboBoxPlatform.SelectedIndex = 0;
                comboBoxWarningLevel.SelectedIndex = 4;
                checkBoxDebug.Checked = false;
                checkBoxOptimize.Checked = false;
                checkBoxChecked.Checked = false;
                checkBoxUnsafe.Checked = false;

                // Default references for a console build; each entry becomes a /r: switch in
                // CompileBuild.
                listBoxReference.Items.Clear();
                listBoxReference.Items.Add("System.dll");
                listBoxReference.Items.Add("System.Xml.dll");

                // Without a template the editor stays empty and unmarked, as NewFile left it. With
                // one, writing the text marks the document changed.
                if (withTemplate)
                {
                    textBoxCode.Text = "using System;\r\n\r\n";
                    textBoxCode.Text += "public class App1\r\n";
                    textBoxCode.Text += "{\r\n\r\n";
                    textBoxCode.Text += "public static void Main()\r\n";
                    textBoxCode.Text += "{\r\n\r\n";
                    textBoxCode.Text += "}\r\n\r\n";
                    textBoxCode.Text += "}";

                    toolStatusLabel.Text = "New console application";
                }
                else
                {
                    toolStatusLabel.Text = "New document";
                }
            }
        }
            
        #endregion

        #region Options tab

        private void ComboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between an executable target and Library swaps the output extension
            // between .exe and .dll.
            ShowOutputFileName();
        }

        private void ButtonRefAdd_Click(object sender, EventArgs e)
        {
            FormReferenceAdd frmRefAdd = new FormReferenceAdd();
            if (frmRefAdd.ShowDialog() == DialogResult.OK)
            {
                // The entry is appended as given, with no duplicate check. CompileBuild passes
                // every entry as its own /r: switch.
                listBoxReference.Items.Add(frmRefAdd.GetReference);
            }
        }

        private void ButtonRefRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. In that case the user is asked to pick
            // one and focus moves to the list.
            if (listBoxReference.SelectedIndex > -1)
            {
                listBoxReference.Items.RemoveAt(listBoxReference.SelectedIndex);
            }
            else
            {
                MessageBox.Show("Please select a reference from references list", 
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                listBoxReference.Focus();
            }
        }

        #endregion

        #region Additional method

        private void TextBoxCode_TextChanged(object sender, EventArgs e)
        {
            // Every edit marks the document unsaved, including text written by the Edit, Insert,
            // History and Library handlers.
            if (!labelIsChanged.Visible)
            {
                labelIsChanged.Visible = true;
            }
            // The Find window gets ResetFind whenever the text changes. A window that is in the
            // middle of disposing is skipped.
            if (frmSearch != null)
            {
                if (!frmSearch.Disposing)
                {
                    frmSearch.ResetFind();
                }
            }
            // Empty text disables the same set that DefaultDisable lists; any text enables them
            // all again.
            if (string.IsNullOrEmpty(textBoxCode.Text))
            {
                DefaultDisable();
            }
            else
            {
                buttonRun.Enabled = menuCompileBuild.Enabled = menuCompileRun.Enabled =
                menuEditFind.Enabled = menuFileSave.Enabled = menuFileSaveAs.Enabled =
                menuEditCut.Enabled = menuEditCopy.Enabled = menuEditDelete.Enabled =
                menuEditClear.Enabled = menuEditSelectAll.Enabled = menuLibraryAdd.Enabled =
                true;
            }
        }

        private void ShowOutputFileName()
        {
            // Untitled documents use their display name, for example Untitled-2. CompileBuild
            // later places it in the program's output folder.
            if (isNewFile)
            {
                textBoxOutputFile.Text = textBoxFile.Text;
            }
            else
            {
                // For a saved file the extension is cut off the full path. src\App.cs has
                // Extension .cs, so 3 characters go, leaving src\App. A path with no extension
                // loses nothing.
                FileInfo fileInfo = new FileInfo(textBoxFile.Text);
                textBoxOutputFile.Text = textBoxFile.Text.Substring(0, textBoxFile.Text.Length - fileInfo.Extension.Length);
            }
            // Index 2 is Library; EXE and WinEXE both get .exe.
            if (comboBoxTarget.SelectedIndex == 2)
            {
                textBoxOutputFile.Text += ".dll";
            }
            else
            {
                textBoxOutputFile.Text += ".exe";
            }
        }

        private void ClearCompileResult()
        {
            textBoxResult.Text = string.Empty;
        }

        #endregion

        #region Compile Tab

        private void MenuCompileBuild_Click(object sender, EventArgs e)
        {
            CompileBuild();
        }

        private void MenuCompileRun_Click(object sender, EventArgs e)
        {
            CompileRun();
        }

        private void ButtonRun_Click(object sender, EventArgs e)
        {
            CompileRun();
        }

        private void CompileBuild()
        {
            // A saved file with unsaved edits is written first, because saved files are compiled
            // from disk below. Untitled documents are compiled from the text box and need no save.
            if (!isNewFile)
            {
                if (labelIsChanged.Visible)
                {
                    menuFileSave.PerformClick();
                }
            }

            ClearCompileResult();
            textBoxResult.Text = "Build started.\r\n";
            // Untitled output goes into the program's output folder, so the name is combined with
            // that folder, both for this message and for OutputAssembly below.
            if (isNewFile)
            {
                textBoxResult.Text += "Compiling \"" + 
                    Path.Combine(Program.GetOutputFolderName(), textBoxOutputFile.Text) + "\"\r\n";
            }
            else
            {
                textBoxResult.Text += "Compiling \"" + textBoxOutputFile.Text + "\"\r\n";
            }

            var compilerOptions = new System.Text.StringBuilder();

            // Example: Target WinEXE, Platform AnyCPU and only Debug ticked give /target:winexe
            // /platform:anycpu /debug+ /optimize- /checked- /unsafe-.
            compilerOptions.Append(string.Format("/target:{0} /platform:{1} /debug{2} /optimize{3} /checked{4} /unsafe{5}",
                comboBoxTarget.SelectedItem.ToString().ToLower(),
                comboBoxPlatform.SelectedItem.ToString().ToLower(),
                (checkBoxDebug.Checked) ? "+" : "-",
                (checkBoxOptimize.Checked) ? "+" : "-",
                (checkBoxChecked.Checked) ? "+" : "-",
                (checkBoxUnsafe.Checked) ? "+" : "-"));

            // References go on the option string as raw /r: switches. With the console defaults
            // this appends /r:System.dll /r:System.Xml.dll.
            foreach (var item in listBoxReference.Items)
            {
                compilerOptions.Append(" /r:" + item.ToString());
            }
            // Replaces the options of the previous build, since the parameters object is reused.
            JetCSharpCompilerParameters.CompilerOptions = compilerOptions.ToString();

            if (isNewFile)
            {
                JetCSharpCompilerParameters.OutputAssembly = Path.Combine(Program.GetOutputFolderName(), 
                    textBoxOutputFile.Text);
            }
            else
            {
                JetCSharpCompilerParameters.OutputAssembly = textBoxOutputFile.Text;
            }
            // SelectedIndex equals the level because the list holds 0 to 4 in order.
            JetCSharpCompilerParameters.WarningLevel = comboBoxWarningLevel.SelectedIndex;

            // Untitled text is compiled from memory, while a saved document is compiled from its
            // file on disk.
            if (isNewFile)
            {
                JetCSharpCompilerResults = JetCSharpCodeProvider.CompileAssemblyFromSource(
                    JetCSharpCompilerParameters, textBoxCode.Text);
            }
            else
            {
                JetCSharpCompilerResults = JetCSharpCodeProvider.CompileAssemblyFromFile(
                    JetCSharpCompilerParameters, textBoxFile.Text);
            }

            // Warnings are listed too, but only errors are counted and fail the build.
            int errorCount = JetCSharpCompilerResults.Errors.Cast<CompilerError>().Count(item => !item.IsWarning);
            // The count heading is written only when there are errors; warnings alone leave it
            // out.
            if (errorCount > 0)
            {
                textBoxResult.Text += "---------------------------------------------------------\r\n";
                textBoxResult.Text += errorCount.ToString();
                textBoxResult.Text += (errorCount == 1) ?
                    " Error\r\n" :
                    " Errors\r\n";
            }
            // Each entry, warning or error, is formatted as "- Error CS1002: (12,5) : message".
            // The same text goes into the history file.
            var errorText = new System.Text.StringBuilder();
            foreach (CompilerError item in JetCSharpCompilerResults.Errors)
            {
                errorText.AppendLine((item.IsWarning ? "- Warning " : "- Error ") + item.ErrorNumber + ": (" +
                    item.Line.ToString() + "," + item.Column.ToString() + ") : " + item.ErrorText);
            }
            textBoxResult.Text += errorText.ToString();

            // Red text and the status bar mark a failed build. A build with only warnings still
            // counts as successful.
            if (errorCount > 0)
            {
                textBoxResult.ForeColor = Color.Red;
                textBoxResult.Text += "Build unsuccessful.";
                toolStatusLabel.Text = "Build unsuccessful, " +
                    errorCount.ToString() + " Error(s)";
            }
            else
            {
                textBoxResult.ForeColor = Color.Black;
                textBoxResult.Text += "Build finished successfully.";
                // With HistorySuccess on, the source of each successful build is written to the
                // file named by Program.GetHistoryFileName(true).
                if (Settings.Default.HistorySuccess)
                {
                    File.WriteAllText(Program.GetHistoryFileName(true), textBoxCode.Text, System.Text.Encoding.UTF8);
                }
                toolStatusLabel.Text = "Build finished successfully";
            }

            if (Settings.Default.History)
            {
                string data;
                if (errorCount > 0)
                {
                    data = "\r\n\r\n/* " + errorCount.ToString() + 
                        " Error(s)\r\n" + errorText.ToString() + "*/";
                }
                else
                {
                    data = string.Empty;
                }
                File.WriteAllText(Program.GetHistoryFileName(false), textBoxCode.Text + data, System.Text.Encoding.UTF8);
            }
        }

        /// <summary>
        /// Builds first, then starts the output only when the build reported no error and the
        /// target is not Library (index 2), since a DLL cannot be started.
        /// </summary>
        private void CompileRun()
        {
            CompileBuild();
            // HasErrors ignores warnings, like CompileBuild's count, so a build with only warnings
            // still runs.
            if (!JetCSharpCompilerResults.Errors.HasErrors && comboBoxTarget.SelectedIndex != 2)
            {
                Process.Start(JetCSharpCompilerParameters.OutputAssembly);
            }
        }

        #endregion

        #region Edit menu

        private void MenuEditCut_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxCode.SelectedText))
            {
                var startIndex = textBoxCode.SelectionStart;
                // Mono's SelectionLength counts each line break in the selection two too many, and
                // setting Text under a selection of many lines throws there. SelectedText's length
                // is read instead, and the selection is collapsed before the text is replaced.
                var length = textBoxCode.SelectedText.Length;
                Clipboard.SetText(textBoxCode.SelectedText);
                textBoxCode.SelectionLength = 0;
                textBoxCode.Text = textBoxCode.Text.Remove(startIndex, length);
                textBoxCode.SelectionStart = startIndex;
            }
        }

        private void MenuEditCopy_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxCode.SelectedText))
            {
                Clipboard.SetText(textBoxCode.SelectedText);
            }
        }

        private void MenuEditPaste_Click(object sender, EventArgs e)
        {
            // The selection is collapsed rather than replaced: the clipboard text goes in at
            // SelectionStart. The caret ends after the pasted text, so with the caret at 5 and
            // "abc" on the clipboard it moves to 8.
            var startIndex = textBoxCode.SelectionStart;
            textBoxCode.SelectionLength = 0;
            textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, Clipboard.GetText());
            textBoxCode.SelectionStart = startIndex + Clipboard.GetText().Length;
        }

        private void MenuEditDelete_Click(object sender, EventArgs e)
        {
            // Uses SelectedText's length and collapses the selection first, for the reasons given
            // in the Cut handler. With nothing selected the length is 0 and no characters are
            // removed.
            var length = textBoxCode.SelectedText.Length;
            textBoxCode.SelectionLength = 0;
            textBoxCode.Text = textBoxCode.Text.Remove(textBoxCode.SelectionStart, length);
        }

        private void MenuEditClear_Click(object sender, EventArgs e)
        {
            // The selection is collapsed before clearing, following the Cut handler's rule about
            // setting text under a selection.
            textBoxCode.SelectionLength = 0;
            textBoxCode.Clear();
        }

        private void MenuEditFind_Click(object sender, EventArgs e)
        {
            // An open Find window is reused between Ctrl+F presses; a disposed one is replaced and
            // bound to the editor again.
            if (frmSearch == null || frmSearch.IsDisposed)
            {
                frmSearch = new FormSearch();
                frmSearch.TargetTextBox(textBoxCode);
            }
            // Shown modeless with this form as owner, so the editor stays usable while Find is
            // open.
            frmSearch.Show(this);
        }

        private void MenuEditSelectAll_Click(object sender, EventArgs e)
        {
            textBoxCode.SelectAll();
            textBoxCode.Focus();
        }

        private void MenuEditClearResult_Click(object sender, EventArgs e)
        {
            textBoxResult.Clear();
        }

        #endregion

        #region Insert menu

        private void MenuInsertComment_Click(object sender, EventArgs e)
        {
            int selectionStart, selectionLength;
            if (textBoxCode.SelectionLength > 0)
            {
                selectionStart = textBoxCode.SelectionStart;
                selectionLength = textBoxCode.SelectedText.Length;
                textBoxCode.SelectionLength = 0;
                textBoxCode.Text = textBoxCode.Text.Insert(selectionStart, "/*");
                textBoxCode.Text = textBoxCode.Text.Insert(selectionStart + selectionLength + 2, "*/");
                textBoxCode.SelectionStart = selectionStart + selectionLength + 4;
                return;
            }

            // Without a selection, // is put at the start of the caret's line by scanning back
            // from the caret for a newline.
            int indStart = textBoxCode.SelectionStart;
            int caretIndex = textBoxCode.SelectionStart;
            // At the very end of the text the scan starts one character back, because Text[Length]
            // does not exist. With empty text this gives -1, and nothing is inserted.
            if (textBoxCode.SelectionStart == textBoxCode.Text.Length)
            {
                indStart--;
            }

            // At position 0 the start is moved to 1, so the loop's first decrement lands on index
            // 0 and // goes in at the very beginning.
            if (indStart == 0)
            {
                indStart = 1;
            }

            if (indStart >= 1)
            {
                while (indStart > -1)
                {
                    indStart--;
                    // Example: text ab\r\ncd with the caret at 5, before d. The scan checks index
                    // 4 (c), then 3 (\n), inserts // at 4 and moves the caret to 7, still before
                    // d.
                    if (textBoxCode.Text[indStart] == '\n' || indStart == 0)
                    {
                        textBoxCode.SelectionStart = indStart;
                        if (indStart != 0)
                        {
                            textBoxCode.Text = textBoxCode.Text.Insert(indStart + 1, "//");
                        }
                        else
                        {
                            textBoxCode.Text = textBoxCode.Text.Insert(0, "//");
                        }
                        textBoxCode.SelectionStart = caretIndex + 2;
                        break;
                    }
                }
            }
        }

        private void MenuInsertBlock_Click(object sender, EventArgs e)
        {
            int selectionStart;
            if (textBoxCode.SelectionLength > 0)
            {
                selectionStart = textBoxCode.SelectionStart;
                int selectionLength = textBoxCode.SelectedText.Length;
                textBoxCode.SelectionLength = 0;
                textBoxCode.Text = textBoxCode.Text.Insert(selectionStart, "{\r\n");
                // "{\r\n" added 3 characters, so the selection now ends at selectionStart +
                // selectionLength + 3.
                textBoxCode.Text = textBoxCode.Text.Insert(selectionStart + selectionLength + 3, "\r\n}");
                // The caret ends after the closing brace, past three characters for {\r\n before
                // the text and three for \r\n} after it.
                textBoxCode.SelectionStart = selectionStart + selectionLength + 3 + 3;
                return;
            }

            // Without a selection, an empty block {\r\n} is inserted at the caret and all four of
            // its characters are left selected.
            selectionStart = textBoxCode.SelectionStart;
            textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, "{\r\n}");
            textBoxCode.Select(selectionStart, 4);
        }

        private void MenuInsertVariable_Click(object sender, EventArgs e)
        {
            FormInsertVariable frmInsert = new FormInsertVariable();
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                // Each Insert dialog follows one pattern. Only on OK does the generated text go in
                // at the caret, without removing any selection, and the inserted text is then left
                // selected.
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Variable);
                textBoxCode.Select(startIndex, frmInsert.Variable.Length);
            }
        }

        private void MenuInsertProperties_Click(object sender, EventArgs e)
        {
            FormInsertProperties frmInsert = new FormInsertProperties();
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Properties);
                textBoxCode.Select(startIndex, frmInsert.Properties.Length);
            }
        }

        private void MenuInsertClass_Click(object sender, EventArgs e)
        {
            FormInsertClass frmInsert = new FormInsertClass();
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Classes);
                textBoxCode.Select(startIndex, frmInsert.Classes.Length);
            }
        }

        private void MenuInsertInterface_Click(object sender, EventArgs e)
        {
            // FormInsertBlock is built from the keyword it gets. Interface and struct pass true as
            // the second argument, while namespace passes false.
            FormInsertBlock frmInsert = new FormInsertBlock("interface", true);
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Block);
                textBoxCode.Select(startIndex, frmInsert.Block.Length);
            }
        }

        private void MenuInsertStruct_Click(object sender, EventArgs e)
        {
            FormInsertBlock frmInsert = new FormInsertBlock("struct", true);
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Block);
                textBoxCode.Select(startIndex, frmInsert.Block.Length);
            }
        }

        private void MenuInsertUsing_Click(object sender, EventArgs e)
        {
            FormInsertUsing frmInsert = new FormInsertUsing();
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Using);
                textBoxCode.Select(startIndex, frmInsert.Using.Length);
            }
        }

        private void MenuInsertMethod_Click(object sender, EventArgs e)
        {
            FormInsertMethod frmInsert = new FormInsertMethod();
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Method);
                textBoxCode.Select(startIndex, frmInsert.Method.Length);
            }
        }

        private void MenuInsertNamespace_Click(object sender, EventArgs e)
        {
            FormInsertBlock frmInsert = new FormInsertBlock("namespace", false);
            if (frmInsert.ShowDialog() == DialogResult.OK)
            {
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmInsert.Block);
                textBoxCode.Select(startIndex, frmInsert.Block.Length);
            }
        }

        #endregion

        #region Tools menu

        private void MenuToolsOptions_Click(object sender, EventArgs e)
        {
            FormOptions frmOptions = new FormOptions();
            if (frmOptions.ShowDialog() == DialogResult.OK)
            {
                SetOptions();
            }
        }

        private void MenuToolsHistory_Click(object sender, EventArgs e)
        {
            FormHistory frmHistory = new FormHistory();
            if (frmHistory.ShowDialog() == DialogResult.OK)
            {
                // History and Library inserts put the caret after the inserted code instead of
                // selecting it. GetHistoryCode is called twice, once for the text and once for its
                // length.
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmHistory.GetHistoryCode());
                textBoxCode.SelectionStart = startIndex + frmHistory.GetHistoryCode().Length;
            }
        }

        private void MenuToolsOutputDir_Click(object sender, EventArgs e)
        {
            // Untitled builds go to the program's output folder, while a saved file's build sits
            // next to its source, so that folder is opened instead.
            if (isNewFile)
            {
                Process.Start(Program.GetOutputFolderName());
            }
            else
            {
                FileInfo fileInfo = new FileInfo(textBoxFile.Text);
                Process.Start(fileInfo.DirectoryName);
            }
        }

        private void MenuToolsDeleteUntitled_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to delete Untitled application (Exe) files ?", "Delete untitled exe files", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                var numberOfDeletedFiles = 0;
                // GetFiles is called without a pattern, so this pass deletes every file in the
                // output folder, whatever its name or extension.
                string[] untitledFiles = Directory.GetFiles(Program.GetOutputFolderName());
                for (int i = 0; i < untitledFiles.Length; i++)
                {
                    // A file that cannot be deleted is reported and skipped, and the final count
                    // includes only the files actually removed.
                    try
                    {
                        File.Delete(untitledFiles[i]);
                        numberOfDeletedFiles++;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                MessageBox.Show(numberOfDeletedFiles.ToString() + " untitled exe file(s) deleted.", "", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        #endregion

        #region Library menu

        private void MenuLibraryAdd_Click(object sender, EventArgs e)
        {
            // Hands the whole editor text to the library store. The command is disabled while the
            // editor is empty.
            FormLibrary.AddLibrary(textBoxCode.Text);
        }

        private void MenuLibraryLibrary_Click(object sender, EventArgs e)
        {
            FormLibrary frmLibrary = new FormLibrary();
            if (frmLibrary.ShowDialog() == DialogResult.OK)
            {
                // Same as History: the code is inserted at the caret and the caret is placed after
                // it.
                var startIndex = textBoxCode.SelectionStart;
                textBoxCode.Text = textBoxCode.Text.Insert(textBoxCode.SelectionStart, frmLibrary.GetLibraryCode());
                textBoxCode.SelectionStart = startIndex + frmLibrary.GetLibraryCode().Length;
            }
        }

        #endregion
    }
}
