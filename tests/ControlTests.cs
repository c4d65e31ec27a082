/*
 * Exercises the six caption-and-editor controls through xUnit theories. Each test builds its
 * control with Activator and holds it as dynamic, so one body runs against every type in its data
 * and can call members that only those types have. Editor and Caption reach the two child controls
 * by position, and Table builds a two-column source for the combos. Listed reads back what a combo
 * shows, and Raise stands in for user input. The assembly attribute runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreApp.Design.CommonCtl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CoreApp.Design.CommonCtl.Tests
{
    /// <summary>
    /// The jobs of ../shared/JOBS.md, then the rules they rest on, driven through the controls. Each
    /// control's designer adds its editor first and its caption second.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Supplies each of the six control types as the single argument of a theory, so every
        /// theory using it runs six times.
        /// </summary>
        public static IEnumerable<object[]> AllControls()
        {
            return new[] { typeof(E_TextBox), typeof(E_DateTimePicker), typeof(E_ComboBox), typeof(Q_TextBox), typeof(Q_DateTimePicker), typeof(Q_ComboBox) }
                .Select(t => new object[] { t });
        }

        /// <summary>
        /// This depends on the editor being child 0. If the children were added in another order,
        /// every test would reach the wrong control.
        /// </summary>
        private static Control Editor(Control ctl) { return ctl.Controls[0]; }

        private static Control Caption(Control ctl) { return ctl.Controls[1]; }

        /// <summary>Calls a protected On* method, as the control does when the user acts on it.</summary>
        private static void Raise(Control target, string method, EventArgs e)
        {
            // The lookup is on Control, where these methods are declared, but Invoke dispatches
            // virtually. So an override such as the CheckBox's own OnClick still runs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        private static DataTable Table(params string[] texts)
        {
            DataTable table = new DataTable();
            table.Columns.Add("value");
            table.Columns.Add("text");
            // Each value is the 1-based row number as a string: Table("a", "b") gives rows
            // ("1","a") and ("2","b").
            for (int i = 0; i < texts.Length; i++) table.Rows.Add((i + 1).ToString(), texts[i]);
            return table;
        }

        private static string[] Listed(Control ctl)
        {
            ComboBox list = (ComboBox)Editor(ctl);
            // GetItemText gives the text the list shows for each item, so the extra first item
            // appears as its own text, which may be empty.
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        [Theory, MemberData(nameof(AllControls))]
        public void Job1_CaptionAndResizeLayOutTheEditor(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            Control control = ctl, editor = Editor(control), caption = Caption(control);
            int editorWidth = editor.Width;
            ctl.Caption = "A much longer caption";
            Assert.Equal(caption.Right + 1, editor.Left);
            Assert.Equal(editorWidth, editor.Width);
            Assert.Equal(editor.Right, control.Width);
            // Only the editor absorbs extra width: 30 more pixels on the control give the editor
            // 30 more. The requested height of 60 is replaced by the editor's height.
            control.Size = new Size(control.Width + 30, 60);
            Assert.Equal(editorWidth + 30, editor.Width);
            Assert.Equal(editor.Height, control.Height);
        }

        [Theory, InlineData(typeof(E_TextBox)), InlineData(typeof(Q_TextBox))]
        public void Job2_TextReachesTheTextBox(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            TextBox box = (TextBox)Editor(ctl);
            ctl.EditorText = "abc";
            Assert.Equal("abc", box.Text);
            // A non-string value is stored as its text, so 42 reads back as "42", and null empties
            // the box.
            ctl.EditorValue = 42;
            Assert.Equal("42", ctl.EditorValue);
            ctl.EditorValue = null;
            Assert.Equal("", box.Text);
            ctl.MaxLength = 5;
            ctl.EditorBorderStyle = BorderStyle.None;
            Assert.Equal(5, box.MaxLength);
            Assert.Equal(BorderStyle.None, box.BorderStyle);
        }

        [Theory, InlineData(typeof(E_DateTimePicker)), InlineData(typeof(Q_DateTimePicker))]
        public void Job3_DateIsSetReadAndShownInTheMask(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            Control picker = Editor(ctl);
            ((Control)ctl).CreateControl();
            ctl.DateTime = new DateTime(2026, 12, 13);
            Assert.Equal(new DateTime(2026, 12, 13), ctl.EditorValue);
            Assert.Equal("2026-12-13", picker.Text);
            ctl.EditorValue = new DateTime(2027, 1, 2);
            // In "dd-mm-yyyy", mm is the month, so 2 January 2027 shows as 02-01-2027. Changing
            // the mask leaves the date itself untouched.
            ctl.MaskInput = "dd-mm-yyyy";
            Assert.Equal(new DateTime(2027, 1, 2), ctl.DateTime);
            Assert.Equal("02-01-2027", picker.Text);
            // Text that is not a date is kept as EditorText but leaves DateTime at its last valid
            // value.
            ctl.EditorText = "not a date";
            Assert.Equal("not a date", ctl.EditorText);
            Assert.Equal(new DateTime(2027, 1, 2), ctl.DateTime);
        }

        [Theory, InlineData(typeof(E_ComboBox)), InlineData(typeof(Q_ComboBox))]
        public void Job4_BoundTableFillsTheListAndChoiceIsFollowed(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            // The filter drops the row whose value is '2', leaving values 1 and 3. Skip(1) steps
            // past the extra first item that true adds.
            Assert.True(ctl.BindDataTable(Table("一", "二", "三"), "value <> '2'", true));
            Assert.Equal(new[] { "一", "三" }, Listed((Control)ctl).Skip(1));
            // Index 2 is the third entry, the row with value "3", because index 0 is the extra
            // first item.
            ctl.SelectedIndex = 2;
            Assert.Equal("3", ctl.EditorValue);
            Assert.Equal("三", ctl.EditorText);
            Assert.Equal("3", ctl.SelectedItem.DataValue);
            // Setting EditorValue picks the item by its data value: "1" is the first row, at index
            // 1.
            ctl.EditorValue = "1";
            Assert.Equal(1, ctl.SelectedIndex);
            Assert.Equal("一", ctl.EditorText);
        }

        [Theory, InlineData(typeof(Q_TextBox)), InlineData(typeof(Q_DateTimePicker)), InlineData(typeof(Q_ComboBox))]
        public void Job5_CheckedEnablesTheEditor(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            Control editor = Editor(ctl);
            CheckBox box = (CheckBox)Caption(ctl);
            ctl.Checked = false;
            Assert.False(box.Checked);
            Assert.False(editor.Enabled);
            // Clicking the caption check box toggles it back on, and the control follows by
            // enabling its editor and reporting Checked.
            Raise(box, "OnClick", EventArgs.Empty);
            Assert.True(ctl.Checked);
            Assert.True(editor.Enabled);
        }

        [Theory, MemberData(nameof(AllControls))]
        public void Job6_EditorEventsReachCallersWithTheControlAsSender(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            Control editor = Editor(ctl);
            List<object> senders = new List<object>();
            EventHandler heard = (s, e) => senders.Add(s);
            ctl.EditorKeyDown += new KeyEventHandler((s, e) => senders.Add(s));
            ctl.EditorKeyPress += new KeyPressEventHandler((s, e) => senders.Add(s));
            ctl.EditorKeyUp += new KeyEventHandler((s, e) => senders.Add(s));
            Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.A));
            Raise(editor, "OnKeyPress", new KeyPressEventArgs('a'));
            Raise(editor, "OnKeyUp", new KeyEventArgs(Keys.A));
            if (editor is TextBox)
            {
                ctl.TextChanged += heard;
                editor.Text = "typed";
            }
            else
            {
                ctl.ValueChanged += heard;
                // This binds without the extra first item, so the only item holds "1" for the next
                // line to select.
                if (editor is ComboBox) ctl.BindDataTable(Table("one"), null, false);
                // Both values differ from the editor's starting value, so ValueChanged fires once.
                ctl.EditorValue = editor is ComboBox ? (object)"1" : new DateTime(2001, 2, 3);
            }
            // Three key events plus one TextChanged or ValueChanged make 4. E_ controls also
            // forward caption clicks, which makes 5.
            int expected = 4;
            if (type.Name.StartsWith("E_"))
            {
                ctl.CaptionClick += heard;
                Raise(Caption(ctl), "OnClick", EventArgs.Empty);
                expected = 5;
            }
            Assert.Equal(expected, senders.Count);
            Assert.All(senders, s => Assert.Same(ctl, s));
        }

        [Theory, MemberData(nameof(AllControls))]
        public void Job7_StyleReachesEditorAndCaption(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            Control editor = Editor(ctl);
            ctl.EditorEnable = false;
            ctl.EditorBackColor = Color.Yellow;
            Assert.False(editor.Enabled);
            Assert.Equal(Color.Yellow, editor.BackColor);
            if (type.Name.StartsWith("E_"))
            {
                ctl.CaptionColor = Color.Red;
                Assert.Equal(Color.Red, Caption(ctl).ForeColor);
            }
        }

        [Theory]
        [InlineData(typeof(E_TextBox), ReturnPropertys.EditorText)]
        [InlineData(typeof(E_ComboBox), ReturnPropertys.EditorText)]
        [InlineData(typeof(Q_DateTimePicker), ReturnPropertys.EditorText)]
        [InlineData(typeof(E_DateTimePicker), ReturnPropertys.EditorValue)]
        [InlineData(typeof(Q_ComboBox), ReturnPropertys.EditorValue)]
        [InlineData(typeof(Q_TextBox), ReturnPropertys.EditorValue)]
        public void DefaultReturnPropertyDiffersByControl(Type type, ReturnPropertys expected)
        {
            dynamic ctl = Activator.CreateInstance(type);
            // No prefix decides the default. E_DateTimePicker defaults to EditorValue while
            // E_TextBox and E_ComboBox default to EditorText, and the Q_ types are the reverse.
            Assert.Equal(expected, ctl.DefaultReturnProperty);
        }

        [Theory, MemberData(nameof(AllControls))]
        public void TooNarrowControlCollapsesItsEditorAndSnapsBack(Type type)
        {
            Control ctl = (Control)Activator.CreateInstance(type);
            // Asking for less than the caption's width, say 55 when the caption is 60 wide,
            // collapses the editor to 0. It also resets the control to 61, one pixel past the
            // caption.
            ctl.Width = Caption(ctl).Width - 5;
            Assert.Equal(0, Editor(ctl).Width);
            Assert.Equal(Caption(ctl).Width + 1, ctl.Width);
        }

        [Theory, InlineData(typeof(E_ComboBox)), InlineData(typeof(Q_ComboBox))]
        public void BindDataTableRefusesTablesWithoutTwoColumns(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            DataTable oneColumn = new DataTable();
            oneColumn.Columns.Add("value");
            oneColumn.Rows.Add("1");
            // A null table and a table with one column both return false and add nothing, not even
            // the extra first item.
            Assert.False(ctl.BindDataTable(null, null, true));
            Assert.False(ctl.BindDataTable(oneColumn, null, true));
            Assert.Empty(Listed((Control)ctl));
        }

        [Theory, InlineData(typeof(E_ComboBox)), InlineData(typeof(Q_ComboBox))]
        public void BindDataTableAddsFirstItemOnlyForRowsAndAppends(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            DataTable table = Table("one", "two");
            // A filter that matches no row still returns true, but the extra first item is then
            // left out too.
            Assert.True(ctl.BindDataTable(table, "value = '9'", true));
            Assert.Empty(Listed((Control)ctl));
            // Binding again does not clear the list. The first call adds the extra item and both
            // rows, and the second, with false, appends the rows alone.
            ctl.BindDataTable(table, "", true);
            ctl.BindDataTable(table, "", false);
            Assert.Equal(new[] { "one", "two", "one", "two" }, Listed((Control)ctl).Skip(1));
        }

        [Theory]
        [InlineData(typeof(E_ComboBox), "北京", "请选择")]
        [InlineData(typeof(E_ComboBox), "Beijing", "Select...")]
        [InlineData(typeof(Q_ComboBox), "北京", "")]
        [InlineData(typeof(Q_ComboBox), "Beijing", "")]
        public void FirstItemTextFollowsTheFirstRow(Type type, string firstRow, string expected)
        {
            dynamic ctl = Activator.CreateInstance(type);
            // Only E_ComboBox picks its first item's text from the first row's text; Q_ComboBox
            // leaves it empty for both rows.
            ctl.BindDataTable(Table(firstRow), null, true);
            Assert.Equal(expected, Listed((Control)ctl)[0]);
            // Whatever text it shows, the extra first item's value is the empty string.
            ctl.SelectedIndex = 0;
            Assert.Equal("", ctl.EditorValue);
        }

        [Theory, InlineData(typeof(E_DateTimePicker)), InlineData(typeof(Q_DateTimePicker))]
        public void DateEditorValueIgnoresNullAndRejectsOtherTypes(Type type)
        {
            dynamic ctl = Activator.CreateInstance(type);
            ctl.DateTime = new DateTime(2026, 12, 13);
            // Null is ignored and keeps the date. A string, even one in date form, is not
            // converted and throws InvalidCastException.
            ctl.EditorValue = null;
            Assert.Equal(new DateTime(2026, 12, 13), ctl.DateTime);
            Assert.Throws<InvalidCastException>(() => { ctl.EditorValue = "2026-12-13"; });
        }
    }
}
