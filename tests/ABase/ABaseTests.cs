/*
 * Unit tests for the shared base library. Records should survive the NET20 byte form, alone and in
 * lists, and should compare by value, so a copy equals its original and a ComboBox finds it.
 * Credentials should copy into any type whose members have the same names. The RtfEditor toolbar
 * should format only the selected text. The form tests run through UiDriver.Run on the tests' UI
 * thread and reach private toolbar fields by reflection, using their field names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using Xunit;

namespace GarleRo.Tests.ABase
{
    public class RobjTests
    {
        /// <summary>
        /// One serializer setting is shared by every conversion here, so writing and reading use
        /// the same format.
        /// </summary>
        static readonly SerializerWise Wise = SerializerWise.GetWise("NET20");

        /// <summary>
        /// Each call gets a fresh key but the same fixed timestamp, so two logs differ only in key
        /// and explanation.
        /// </summary>
        static AllGlbLogRobj Log(string explain)
        {
            return new AllGlbLogRobj { ZGuid = ZGuidManage.GetNewZGuid(), UserName = "张三", LogExplain = explain, IssueDateTime = new DateTime(2024, 5, 6, 7, 8, 9) };
        }

        [Fact]
        public void RecordAndListSurviveTheByteFormat()
        {
            // The text mixes a CR LF line break, angle brackets, an ampersand and quotes, and must
            // come back character for character.
            AllGlbLogRobj robj = Log("第一行\r\n<第二行> & \"引号\"");
            AllGlbLogRobj back = RobjConverter<AllGlbLogRobj>.FormXmlstream(RobjConverter<AllGlbLogRobj>.ToXmlstream(robj, Wise), Wise);
            Assert.Equal(robj.LogExplain, back.LogExplain);
            Assert.Equal(robj.IssueDateTime, back.IssueDateTime);
            // Whole-record equality is checked after the single fields, so a failure first points
            // at the field that changed.
            Assert.Equal(robj, back);
            // ModuleName was never set, yet the round trip is expected to give an empty string,
            // not null.
            Assert.Equal("", back.ModuleName);

            List<AllGlbLogRobj> list = new List<AllGlbLogRobj> { robj, Log("b") };
            // The list goes through two conversions to reach byte[][]; reading it back must give
            // an equal list in the same order.
            byte[][] data = RobjConverter<AllGlbLogRobj>.ToXmlstream(RobjConverter<AllGlbLogRobj>.ToXmlstream(list, Wise), Wise);
            Assert.Equal(list, RobjConverter<AllGlbLogRobj>.FormXmlstream(data, Wise));
            // A null byte array is expected to read back as a null record rather than throw.
            Assert.Null(RobjConverter<AllGlbLogRobj>.FormXmlstream((byte[])null, Wise));
        }

        [Fact]
        public void CopyEqualsItsOriginalAndComboFindsIt()
        {
            AllCorpBranchStoreRobj a = new AllCorpBranchStoreRobj { ZGuid = "A", ShowText = "总部", RecState = 110401001 };
            AllCorpBranchStoreRobj b = new AllCorpBranchStoreRobj { ZGuid = "B", ShowText = "分部", RecState = 110401001 };
            AllCorpBranchStoreRobj copy = new AllCorpBranchStoreRobj();
            // The copy is filled only from b's dictionary form, so the asserts below show that
            // this round trip keeps every compared value.
            copy.ConvertFormDict(b.ConvertToDict());
            // The == operator itself is tested here; it is expected to compare values, since copy
            // and b are different objects.
            Assert.True(copy == b);
            Assert.Equal(b.GetHashCode(), copy.GetHashCode());
            Assert.True(a != b);
            // Both nulls are cast to RobjBase so that its == operator handles two nulls.
            Assert.True((RobjBase)null == (RobjBase)null);
            Assert.False(a == null);
            // Two empty records of different types are expected to differ, so equality takes the
            // type into account and not only the values.
            Assert.NotEqual<RobjBase>(new AllGlbEnumKeyValueRobj(), new AllEntitySignRobj());
            Assert.Equal("B", copy.ElementGet("ZGuid"));
            // A column name the record does not have is expected to give null, not an exception.
            Assert.Null(copy.ElementGet("NoSuchColumn"));

            UiDriver.Run(() =>
            {
                using (Form form = new Form())
                {
                    ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    form.Controls.Add(combo);
                    combo.Items.AddRange(new object[] { a, b });
                    // The ComboBox matches SelectedItem by equality, not by reference: copy is a
                    // new object but equals b, so index 1 is expected.
                    combo.SelectedItem = copy;
                    Assert.Equal(1, combo.SelectedIndex);
                    // If the combo shows no text, the item's ToString is checked instead; either
                    // way b's ShowText is expected.
                    Assert.Equal("分部", combo.Text == "" ? combo.SelectedItem.ToString() : combo.Text);
                }
            });
        }
    }

    public class BaseServiceTests
    {
        /// <summary>
        /// These are public fields, not properties, so the copy below has to fill fields by name as
        /// well.
        /// </summary>
        public class HeaderWithFields
        {
            public string UserName;
            public string Password;
            public int RecClass;
            public byte[] PlusObj;
        }

        [Fact]
        public void CredentialsCopyFillsMembersOfTheSameName()
        {
            UserCredentials source = new UserCredentials { UserName = "admin", Password = "P", RecClass = 110202001, PlusObj = new byte[] { 1 } };
            HeaderWithFields header = new CredentialsCopy<HeaderWithFields>().UserCredentialsCopy(source);
            Assert.Equal("admin", header.UserName);
            Assert.Equal("P", header.Password);
            Assert.Equal(110202001, header.RecClass);
            // The byte array is expected to be the same reference, shared rather than copied.
            Assert.Same(source.PlusObj, header.PlusObj);
            // Copying into the credentials' own type goes through the same generic path.
            Assert.Equal("admin", new CredentialsCopy<UserCredentials>().UserCredentialsCopy(source).UserName);
        }
    }

    public class RtfEditorTests
    {
        /// <summary>Shows an editor holding "hello world" with "hello" selected, on the tests' UI thread.</summary>
        static void WithHelloSelected(Action<RtfEditor> test)
        {
            UiDriver.Run(() =>
            {
                using (Form form = new Form())
                {
                    RtfEditor editor = new RtfEditor { Dock = DockStyle.Fill };
                    form.Controls.Add(editor);
                    form.Show();
                    // Processes the messages from Show so the editor is on screen before text is
                    // put in.
                    Application.DoEvents();
                    // Setting SelectedText on the empty box inserts the text; Select(0, 5) then
                    // selects "hello".
                    editor.RtfLibrary.SelectedText = "hello world";
                    editor.RtfLibrary.Select(0, 5);
                    test(editor);
                }
            });
        }

        [Fact]
        public void BoldButtonFormatsTheSelection()
        {
            WithHelloSelected(editor =>
            {
                // The bold button is a private field, so it is read by reflection under its
                // designer name.
                ToolStripButton bold = (ToolStripButton)typeof(RtfEditor).GetField("zmButBold", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                // Checks that the button's image resource loads under its designer key.
                Assert.IsAssignableFrom<Image>(new System.ComponentModel.ComponentResourceManager(typeof(RtfEditor)).GetObject("zmButBold.Image"));
                bold.PerformClick();
                Assert.True(editor.RtfLibrary.SelectionFont.Bold);
                // Selects "world" (start 6, length 5), which was outside the selection and must
                // stay regular.
                editor.RtfLibrary.Select(6, 5);
                Assert.False(editor.RtfLibrary.SelectionFont.Bold);
            });
        }

        [Fact]
        public void FontNameTypedIntoItsBoxFormatsTheSelection()
        {
            WithHelloSelected(editor =>
            {
                using (UiDriver ui = new UiDriver())
                {
                    ToolStripComboBox fontName = UiDriver.Field<ToolStripComboBox>(editor, "zmButFontName");
                    string typed = FontFamily.GenericMonospace.Name;
                    // No list item is selected, so only the typed text can set the font.
                    fontName.SelectedIndex = -1;
                    // The text goes straight into the combo's inner text box field, the way typing
                    // would, without choosing a list entry.
                    UiDriver.Field<TextBox>(fontName.ComboBox, "textbox_ctrl").Text = typed;
                    Assert.Null(fontName.SelectedItem);
                    // Typing a font name must apply it without the editor reporting any message.
                    Assert.Empty(ui.Messages);
                    Assert.Equal(typed, editor.RtfLibrary.SelectionFont.FontFamily.Name);
                }
            });
        }
    }
}
