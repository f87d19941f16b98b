/*
 * Checks the Insert menu on the main form's code box and each insert dialog on its own. The menu
 * tests set a caret or a selection, answer the dialog, and compare the box's text and selection.
 * The dialog tests create the form directly and fill it in from an answer handler. After
 * ShowDialog returns OK, they read the generated text from a property such as Method, Classes or
 * Block.
 */
using System.Windows.Forms;
using JetCSharp.Insert_Forms;
using Xunit;

namespace JetCSharp.Tests
{
    public class InsertTests
    {
        [Fact]
        public void CommentMarksTheCaretLineOrWrapsTheSelectionAndBlockWrapsTheSelection()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "int a;\r\nint b;";
                    // "int a;\r\n" takes indexes 0 to 7, so caret 10 is on the second line.
                    // Comment puts "//" at that line's start, and the caret moves with the text
                    // from 10 to 12.
                    code.Select(10, 0);
                    Ui.Menu(form, "menuInsertComment");
                    Assert.Equal("int a;\r\n//int b;", code.Text);
                    Assert.Equal(12, code.SelectionStart);

                    // The caret at 0 is on the first line, so only that line is expected to gain
                    // "//".
                    code.Select(0, 0);
                    Ui.Menu(form, "menuInsertComment");
                    Assert.Equal("//int a;\r\n//int b;", code.Text);

                    code.Text = "int a;";
                    code.Select(4, 1);
                    Ui.Menu(form, "menuInsertComment");
                    Assert.Equal("int /*a*/;", code.Text);

                    code.Text = "int a;";
                    code.Select(0, 6);
                    Ui.Menu(form, "menuInsertBlock");
                    Assert.Equal("{\r\nint a;\r\n}", code.Text);

                    // With an empty selection, Block is expected to insert an empty "{\r\n}" at
                    // the caret and select it.
                    code.Select(0, 0);
                    Ui.Menu(form, "menuInsertBlock");
                    Assert.Equal("{\r\n}{\r\nint a;\r\n}", code.Text);
                    Assert.Equal("{\r\n}", code.SelectedText);
                }
            });
        }

        [Fact]
        public void VariableAndUsingAreInsertedAtTheCaret()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "{}";
                    // The caret sits between the braces. List index 1 is expected to give
                    // "private". The value is quoted because the type is string, and the inserted
                    // declaration is left selected.
                    code.Select(1, 0);
                    Ui.Answer<FormInsertVariable>(dialog =>
                    {
                        Ui.Find<ListBox>(dialog, "listBoxAccessories").SelectedIndex = 1;
                        Ui.Find<CheckBox>(dialog, "checkBoxStatic").Checked = true;
                        Ui.Find<ListBox>(dialog, "listBoxType").SelectedItem = "string";
                        Ui.Find<TextBox>(dialog, "textBoxName").Text = "name";
                        Ui.Find<TextBox>(dialog, "textBoxValue").Text = "Ada";
                        Ui.Click(dialog, "buttonInsert");
                    });
                    Ui.Menu(form, "menuInsertVariable");
                    Assert.Equal("{private static string name = \"Ada\";}", code.Text);
                    Assert.Equal("private static string name = \"Ada\";", code.SelectedText);

                    // With only the type index 6 chosen, the dialog's defaults are expected to
                    // give "double var1;", with no access word and no value.
                    code.Select(0, 0);
                    Ui.Answer<FormInsertVariable>(dialog =>
                    {
                        Ui.Find<ListBox>(dialog, "listBoxType").SelectedIndex = 6;
                        Ui.Click(dialog, "buttonInsert");
                    });
                    Ui.Menu(form, "menuInsertVariable");
                    Assert.Equal("double var1;", code.SelectedText);

                    code.Select(0, 0);
                    Ui.Answer<FormInsertUsing>(dialog =>
                    {
                        Ui.Find<ListBox>(dialog, "listBoxUsing").SelectedItem = "System.Xml";
                        Ui.Click(dialog, "buttonInsert");
                    });
                    Ui.Menu(form, "menuInsertUsing");
                    // The using line goes in at caret 0, directly before the earlier inserts, with
                    // no line break added.
                    Assert.StartsWith("using System.Xml;double var1;{", code.Text);
                }
            });
        }

        [Fact]
        public void MethodFromTheMenuIsInsertedAtTheCaretAndSelected()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "class A\r\n{\r\n\r\n}";
                    // "class A\r\n" is 9 characters and "{\r\n" is 3, so caret 12 is the start of
                    // the empty third line. The default method goes there and is selected.
                    code.Select(12, 0);
                    Ui.Answer<FormInsertMethod>(dialog => Ui.Click(dialog, "buttonInsert"));
                    Ui.Menu(form, "menuInsertMethod");
                    Assert.Equal("class A\r\n{\r\nvoid Method1()\r\n{\r\n}\r\n}", code.Text);
                    Assert.Equal("void Method1()\r\n{\r\n}", code.SelectedText);
                }
            });
        }

        [Fact]
        public void PropertiesGivesAnAutoProperty()
        {
            Ui.Run(() =>
            {
                // The dialog is created directly and answered from inside ShowDialog. Its
                // generated text is then read from Properties.
                var dialog = new FormInsertProperties();
                Ui.Answer<FormInsertProperties>(d =>
                {
                    Ui.Find<ListBox>(d, "listBoxAccessories").SelectedItem = "Public";
                    Ui.Click(d, "buttonInsert");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("public int Property1 { get; set; }", dialog.Properties);
            });
        }

        [Fact]
        public void MethodGivesAStaticMethodOfTheChosenTypeWithABody()
        {
            Ui.Run(() =>
            {
                // Internal, static, bool and a name are expected to combine into a method header
                // followed by an empty body on separate lines.
                var dialog = new FormInsertMethod();
                Ui.Answer<FormInsertMethod>(d =>
                {
                    Ui.Find<ListBox>(d, "listBoxAccessories").SelectedItem = "Internal";
                    Ui.Find<CheckBox>(d, "checkBoxStatic").Checked = true;
                    Ui.Find<ListBox>(d, "listBoxType").SelectedItem = "bool";
                    Ui.Find<TextBox>(d, "textBoxName").Text = "IsReady";
                    Ui.Click(d, "buttonInsert");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("internal static bool IsReady()\r\n{\r\n}", dialog.Method);
            });
        }

        [Fact]
        public void ClassGivesAStaticClassAndAnEmptyNameIsRefused()
        {
            Ui.Run(() =>
            {
                // The first click, with an empty name, is expected to raise an "enter name" box
                // and leave DialogResult at None, so the dialog stays open. The second click, with
                // a name, closes it with OK.
                var dialog = new FormInsertClass();
                string refused = null;
                Ui.Answer<FormInsertClass>(d =>
                {
                    Ui.Find<TextBox>(d, "textBoxName").Text = "";
                    var titles = Ui.AnswerMessage("OK");
                    Ui.Click(d, "buttonInsert");
                    refused = titles() + d.DialogResult;
                    Ui.Find<ListBox>(d, "listBoxAccessories").SelectedItem = "Public";
                    Ui.Find<CheckBox>(d, "checkBoxStatic").Checked = true;
                    Ui.Find<TextBox>(d, "textBoxName").Text = "Tools";
                    Ui.Click(d, "buttonInsert");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("enter name;None", refused);
                Assert.Equal("Insert Class", dialog.Text);
                Assert.Equal("public static class Tools\r\n{\r\n}", dialog.Classes);
            });
        }

        [Fact]
        public void BlockGivesAStructOrAnInterfaceWithAccessAndANamespaceWithout()
        {
            Ui.Run(() =>
            {
                // Each row holds the block keyword, the expected window title and the expected
                // text. The second constructor argument is false only for namespace. For namespace
                // the output is expected to carry no access word, even though Internal is
                // selected.
                foreach (string[] block in new[] {
                    new[] { "struct", "Insert Struct", "internal struct Struct1\r\n{\r\n}" },
                    new[] { "interface", "Insert Interface", "internal interface Interface1\r\n{\r\n}" },
                    new[] { "namespace", "Insert Namespace", "namespace Namespace1\r\n{\r\n}" } })
                {
                    var dialog = new FormInsertBlock(block[0], block[0] != "namespace");
                    Ui.Answer<FormInsertBlock>(d =>
                    {
                        Ui.Find<ListBox>(d, "listBoxAccessories").SelectedItem = "Internal";
                        Ui.Click(d, "buttonInsert");
                    });
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    Assert.Equal(block[1], dialog.Text);
                    Assert.Equal(block[2], dialog.Block);
                }
            });
        }
    }
}
