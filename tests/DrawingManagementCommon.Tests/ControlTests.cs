/*
 * Tests the library's input controls on a real shown Form. Small subclasses expose protected
 * handlers (ProcessCmdKey, OnKeyPress, OnKeyDown, OnLeave) so a test can feed keys without window
 * messages. Host lays out and shows the controls and pumps messages, and InkOnScreen reads desktop
 * pixels to check what was painted. Each Fact sets properties, then asserts the text, value, items
 * or event counts that follow. Job23 also counts Application.Idle handlers through Mono's private
 * driver fields, before and after, to check that a disposed button leaves none behind.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.FormControl;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

/// <summary>The input controls, each on a real form as a screen holds it.</summary>
public class ControlTests
{
    /// <summary>
    /// Gives the test ProcessCmdKey with a default Message, so only the keys value describes the
    /// press; the result is true when the box handled the chord.
    /// </summary>
    class Box : DmsTextBox
    {
        public bool Press(Keys keys) { var m = new System.Windows.Forms.Message(); return ProcessCmdKey(ref m, keys); }
    }

    /// <summary>
    /// Type returns true when OnKeyPress left the character unhandled, meaning the box accepts it;
    /// LeaveBox raises Leave as a loss of focus would.
    /// </summary>
    class Number : DmsNumber
    {
        public bool Type(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
        public void LeaveBox() { OnLeave(EventArgs.Empty); }
    }

    /// <summary>
    /// Key returns e.Handled, so true means the combo swallowed the key, the opposite sense to
    /// Number.Type.
    /// </summary>
    class Combo : DmsComboBox
    {
        public bool Key(Keys k) { var e = new KeyEventArgs(k); OnKeyDown(e); return e.Handled; }
        public void Type(char c) { OnKeyPress(new KeyPressEventArgs(c)); }
    }

    /// <summary>
    /// Stacks the controls 40 pixels apart from the top, shows the form and pumps messages so
    /// handles exist before any assert; callers dispose the form through using.
    /// </summary>
    static Form Host(params Control[] controls)
    {
        var form = new Form { Size = new Size(500, 300) };
        int y = 0;
        foreach (var c in controls) { c.Top = y; y += 40; form.Controls.Add(c); }
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Pixels of the box on screen that differ from its background.</summary>
    static int InkOnScreen(Control c)
    {
        // Flushes pending paints, such as those queued by Invalidate, before the screen is copied.
        Application.DoEvents();
        // The rectangle is converted to screen coordinates because CopyFromScreen reads the
        // desktop, so anything covering the box is counted too.
        var r = c.RectangleToScreen(c.ClientRectangle);
        using (var bmp = new Bitmap(r.Width, r.Height))
        {
            using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            int ink = 0;
            // A 2-pixel margin is skipped on each side to leave out the border; for a 100×20 box,
            // x runs 2..97 and y runs 2..17, so 96×16 = 1536 pixels are checked.
            for (int x = 2; x < r.Width - 2; x++)
                for (int y = 2; y < r.Height - 2; y++)
                    if (bmp.GetPixel(x, y).ToArgb() != c.BackColor.ToArgb()) ink++;
            return ink;
        }
    }

    /// <summary>
    /// With UpperLowerType set before Text in the initializer, "abc" is expected to be stored as
    /// "ABC", so case is converted whenever Text is set.
    /// </summary>
    [Fact]
    public void Job20_TextAndNumberInput()
    {
        var upper = new Box { UpperLowerType = UpperLowerType.Upper, Text = "abc" };
        var halfOnly = new Box { AllowFullWithCharacter = false };
        var hint = new Box { Placeholder = "図番を入力" };
        var empty = new Box();
        var number = new Number();
        using (var form = Host(upper, halfOnly, hint, empty, number))
        {
            Assert.Equal("ABC", upper.Text);
            upper.UpperLowerType = UpperLowerType.Lower;
            upper.Text = "XyZ";
            Assert.Equal("xyz", upper.Text);
            // Only "A" and "1" are expected to survive from the mixed text once full-width input
            // is turned off.
            halfOnly.Text = "A図1ｱ";
            Assert.Equal("A1", halfOnly.Text);
            // Ctrl+A is expected to be handled and select all 3 characters, while Ctrl+Shift+A is
            // not handled, so only the exact chord counts.
            Assert.True(upper.Press(Keys.Control | Keys.A));
            Assert.Equal(3, upper.SelectionLength);
            Assert.False(upper.Press(Keys.Control | Keys.Shift | Keys.A));

            // Focus moves to the number box before painting, so neither compared box holds focus.
            number.Focus();
            hint.Invalidate(); empty.Invalidate();
            Assert.True(InkOnScreen(hint) > InkOnScreen(empty));

            // "12a" is expected to fall back to the last valid "12", and a lone "-" is kept while
            // typing. "+5" loses its sign only when focus leaves.
            number.Text = "12";
            number.Text = "12a";
            Assert.Equal("12", number.Text);
            number.Text = "-";
            Assert.Equal("-", number.Text);
            number.Text = "+5";
            number.LeaveBox();
            Assert.Equal("5", number.Text);
            Assert.True(number.Type('7'));
            Assert.False(number.Type('x'));
            // With the caret at position 0, '-' is expected to be accepted as a typed sign.
            number.SelectionStart = 0;
            Assert.True(number.Type('-'));
        }
    }

    [Fact]
    public void Job21_DateInputWithTheCalendar()
    {
        var date = new DmsDate();
        using (var form = Host(new Label(), date))
        {
            // Values are expected in yyyy/MM/dd form, and null clears the text.
            date.Value = new DateTime(2026, 12, 13);
            Assert.Equal("2026/12/13", date.Text);
            date.Value = null;
            Assert.Equal("", date.Text);

            date.MinDate = new DateTime(2020, 1, 1);
            date.MaxDate = new DateTime(2030, 12, 31);
            // A value below MinDate leaves the null value in place. A value above MaxDate keeps
            // the previous 2025-05-05, so out-of-range assignments are ignored.
            date.Value = new DateTime(2019, 5, 5);
            Assert.Null(date.Value);
            date.Value = new DateTime(2025, 5, 5);
            date.Value = new DateTime(2031, 1, 1);
            Assert.Equal(new DateTime(2025, 5, 5), date.Value);

            // With AllowNull off, null is expected to become today's date.
            date.AllowNull = false;
            date.Value = null;
            Assert.Equal(DateTime.Now.Date, date.Value);
            date.Value = new DateTime(2025, 5, 5);

            // Near the bottom of the screen the calendar opens above the box.
            form.Location = new Point(0, Screen.FromControl(form).WorkingArea.Bottom - 100);
            // Clicking the single side button opens the calendar. The loop pumps messages for
            // about 200 ms so the popup can appear.
            date.Controls.OfType<DmsSideButton>().Single().PerformClick();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            // The calendar form is found by type name, and Single fails on zero or two open
            // calendars.
            var calendar = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "DmsCalendar");
            // The calendar's bottom must sit at or above the box's top, with a gap no larger than
            // the box's height.
            Assert.InRange(date.PointToScreen(Point.Empty).Y - calendar.Bottom, 0, date.Height);
            var month = calendar.Controls.OfType<MonthCalendar>().Single();
            Assert.Equal(new DateTime(2025, 5, 5), month.SelectionStart);
            var picked = new DateTime(2025, 6, 10);
            month.SetDate(picked);
            // SetDate does not raise DateSelected, so the protected OnDateSelected is invoked
            // through reflection to act as a user's pick. The value is then expected to be taken
            // and the calendar closed.
            typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(month, new object[] { new DateRangeEventArgs(picked, picked) });
            Application.DoEvents();
            Assert.Equal(picked, date.Value);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "DmsCalendar");
        }
    }

    [Fact]
    public void Job22_ComboBoxesBoundToATableOrJson()
    {
        var table = new DataTable();
        table.Columns.Add("NAME");
        table.Columns.Add("ID");
        table.Columns.Add("GROUP");
        table.Rows.Add("Alpha", "A", "1");
        table.Rows.Add("Beta", "B", "2");
        table.Rows.Add("Gamma", "C", "1");
        var combo = new Combo();
        var json = new DmsComboBox { FirstBlank = false };
        var auto = new DmsComboAutoComplete();
        using (var form = Host(combo, json, auto))
        {
            // setDataTable is expected to add a blank first item: 3 rows give 4 items, with an
            // empty SelectedValue.
            combo.setDataTable(table, "NAME", "ID");
            Assert.Equal(4, combo.Items.Count);
            Assert.Equal("", combo.SelectedValue);
            combo.SelectedValue = "B";
            Assert.Equal("Beta", combo.Text);
            // Filtering on GROUP "1" keeps the blank plus Alpha and Gamma, and ResetDataSource
            // brings back all four.
            combo.FilterDataSource("GROUP", "1");
            Assert.Equal(new[] { "", "Alpha", "Gamma" }, combo.Items.Cast<DataRowView>().Select(r => (string)r["NAME"]));
            combo.ResetDataSource();
            Assert.Equal(4, combo.Items.Count);

            // The counters check that the subclass's handling still raises KeyDown and KeyPress
            // for outside handlers.
            int downs = 0, presses = 0;
            combo.KeyDown += (s, e) => downs++;
            combo.KeyPress += (s, e) => presses++;
            combo.Type('a');
            Assert.Equal(1, presses);
            // From index 1, Down moves to 2 without being marked handled. Once ReadOnly is set,
            // Down is swallowed.
            combo.SelectedIndex = 1;
            Assert.False(combo.Key(Keys.Down));
            Assert.Equal(2, combo.SelectedIndex);
            Assert.Equal(1, downs);
            combo.ReadOnly = true;
            Assert.True(combo.Key(Keys.Down));

            var res = JObject.Parse("{\"Kubun\":[{\"KOMOKU_NAME\":\"図面\",\"KOMOKU_ID\":\"01\"}]}");
            var unnamed = new DataTable();
            unnamed.Columns.Add("NAME");
            unnamed.Columns.Add("ID");
            unnamed.Rows.Add(null, "X");
            // FirstBlank is off, so the one row with a null NAME is selected directly and gives
            // "X".
            json.setDataTable(unnamed, "NAME", "ID");
            Assert.Equal("X", json.SelectedValue);
            // The "Kubun" array is expected to fill the list and select "01". An absent key leaves
            // no items.
            json.setKubunList("Kubun", res);
            Assert.Equal("01", json.SelectedValue);
            json.setKubunList("Missing", res);
            Assert.Empty(json.Items);
            // The auto-complete combo is expected to default to suggest-append over its own list
            // items.
            Assert.Equal(AutoCompleteMode.SuggestAppend, auto.AutoCompleteMode);
            Assert.Equal(AutoCompleteSource.ListItems, auto.AutoCompleteSource);
        }
    }

    /// <summary>Handlers on Application.Idle, which Mono keeps in its X11 driver.</summary>
    static int IdleHandlers()
    {
        // Reads the static "driver" field of Mono's internal XplatUI type, then its Idle delegate;
        // a null delegate counts as 0 handlers.
        var driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var idle = (Delegate)driver.GetType().GetField("Idle", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(driver);
        return idle == null ? 0 : idle.GetInvocationList().Length;
    }

    /// <summary>
    /// The second click before an idle pass is ignored. RaiseIdle re-arms the button, and turning
    /// PreventMultipleClick off lets every click count.
    /// </summary>
    [Fact]
    public void Job23_ButtonTakesOneClickAtATime()
    {
        int idle = IdleHandlers();
        var button = new DmsButton();
        int clicks = 0;
        button.Click += (s, e) => clicks++;
        using (var form = Host(button))
        {
            button.PerformClick();
            button.PerformClick();
            Assert.Equal(1, clicks);
            Application.RaiseIdle(EventArgs.Empty);
            button.PerformClick();
            Assert.Equal(2, clicks);
            button.PreventMultipleClick = false;
            button.PerformClick();
            Assert.Equal(3, clicks);
        }
        // After the form is disposed, the Idle handler count must return to its starting value, so
        // the button unhooks itself.
        Assert.Equal(idle, IdleHandlers());
    }

    /// <summary>
    /// Once the form is shown, BeforeLoadControlDisable is expected to disable the text box and
    /// make it read-only, leaving the label and the nested user control enabled.
    /// </summary>
    [Fact]
    public void Job24_UserControlDisablesResetsAndRaises()
    {
        var uc = new DmsUserControl { Name = "uc", BeforeLoadControlDisable = true };
        var box = new DmsTextBox { Name = "box" };
        var label = new DmsLabel { Name = "label" };
        var inner = new DmsUserControl { Name = "inner" };
        uc.Controls.Add(box);
        uc.Controls.Add(label);
        uc.Controls.Add(inner);
        using (var form = Host(uc))
        {
            Assert.False(box.Enabled);
            Assert.True(box.ReadOnly);
            Assert.True(label.Enabled);
            Assert.True(inner.Enabled);
            uc.SetEnabled(true);
            Assert.True(box.Enabled);

            // Setting the error color turns the box Salmon, and ResetErrorColor on the parent user
            // control is expected to clear it.
            box.SetErrorColor();
            Assert.Equal(Color.Salmon, box.BackColor);
            uc.ResetErrorColor();
            Assert.NotEqual(Color.Salmon, box.BackColor);

            // RaiseGenericEvent returns false with no handler attached, and otherwise returns the
            // Cancel that the handler set, here only for "Stop".
            Assert.False(uc.RaiseGenericEvent("Any"));
            uc.Generic += (s, e) => e.Cancel = e.Key == "Stop";
            Assert.True(uc.RaiseGenericEvent("Stop", new object[] { 1 }));
            Assert.False(uc.RaiseGenericEvent("Go"));
        }
    }
}
