/*
 * Drives two dialogs opened from the main window's context menu: the HDMI timing converter and the
 * timecode rate picker. The helpers find the dialogs' private controls by field name through
 * reflection, and they touch those controls only through Invoke or BeginInvoke on the dialog, so
 * the work runs on the form's own thread. Clicks that open a window are queued with BeginInvoke,
 * which leaves the test thread free to wait for that window. All tests share the fixture's one
 * session, so the main window's state, such as the MIDI timecode combo box, carries from test to
 * test.
 */
using System.Linq;
using System.Windows.Forms;
using deGenerator;
using Xunit;

namespace Streamer.Tests
{
    /// <summary>
    /// Joins the "unit" collection, whose definition turns parallel runs off, so these tests never
    /// overlap with the other classes that use a unit session.
    /// </summary>
    [Collection("unit")]
    public class DialogTests : IClassFixture<SessionFixture>
    {
        /// <summary>
        /// Taken from the class fixture, so each test here drives the same main form and sees
        /// whatever an earlier test left behind.
        /// </summary>
        private UnitSession s;

        public DialogTests(SessionFixture fixture)
        {
            s = fixture.Session;
        }

        /// <summary>
        /// Opens a dialog from the main window's context menu and returns it once it shows.
        /// </summary>
        T Open<T>(string menuItem) where T : Form
        {
            // Queued rather than invoked: Invoke would not return until the click handler did, and
            // the test could not reach the waiting call below.
            s.Form.BeginInvoke(new System.Action(() => s.Get<ToolStripMenuItem>(menuItem).PerformClick()));
            // Whatever window WaitForWindow returns is cast to T, so a different window showing
            // first fails here with an InvalidCastException.
            return (T)UnitSession.WaitForWindow(s.Form);
        }

        static T Field<T>(Form form, string name)
        {
            // NonPublic | Instance finds the designer's private control fields by name; a misspelt
            // name makes GetField return null, and the GetValue call then throws.
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        static string[] Boxes(Form form, params string[] names)
        {
            // Reads every named box on the form's thread in one Invoke and returns the texts in
            // the order the names were given, ready for an array assert.
            return (string[])form.Invoke(new System.Func<string[]>(() => names.Select(n => Field<TextBox>(form, n).Text).ToArray()));
        }

        static void Click(Form form, string button)
        {
            form.Invoke(new System.Action(() => Field<Button>(form, button).PerformClick()));
        }

        /// <summary>
        /// Types each text into the box named before it.
        /// </summary>
        static void Fill(Form form, params string[] boxesAndTexts)
        {
            // One Invoke sets all the boxes, so no handler runs between two of the assignments.
            form.Invoke(new System.Action(() =>
            {
                // The arguments come as name, text pairs; an odd count makes the last i + 1 run
                // past the end of the array and throw.
                for (int i = 0; i < boxesAndTexts.Length; i += 2)
                    Field<TextBox>(form, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            }));
        }

        static string MessageAfterClick(UnitSession s, Form dialog, string button)
        {
            // The click is queued because the message box it raises would block an Invoke; the
            // test then finds that box, closes it and returns what CloseMessageBox gives for the
            // tests to search.
            dialog.BeginInvoke(new System.Action(() => Field<Button>(dialog, button).PerformClick()));
            return UnitSession.CloseMessageBox(UnitSession.WaitForWindow(s.Form, dialog));
        }

        [Fact]
        public void HdmiTimingTablesAndValuesConvertBothWays()
        {
            // Round trip: two byte tables and an msb pair are turned into the timing values, the
            // tables are cleared, and the values are turned back into the same text.
            FormDeGenerator dialog = Open<FormDeGenerator>("hdmiTimingDialogToolStripMenuItem");
            dialog.Invoke(new System.Action(() =>
            {
                Field<TextBox>(dialog, "textBoxTable33").Text = "{0x25,0x14,0x2f,0x00,0x21,0xc0}";
                Field<TextBox>(dialog, "textBoxTable35").Text = "{0x16,0x02,0xc0,0x10,0x05,0x7}";
                Field<TextBox>(dialog, "textBoxMsb").Text = "{0x00,0x00}";
            }));
            Click(dialog, "buttonTable33ToInt");
            // Table 33 alone fills these five boxes: hsync delay 148, vsync delay 20, interlace
            // offset 1, and 1920 by 540 active.
            Assert.Equal(new[] { "148", "20", "1", "1920", "540" }, Boxes(dialog, "textBoxHsyncDelay", "textBoxVsyncDelay", "textBoxInterlaceOffset", "textBoxActiveWidth", "textBoxActiveHeight"));
            Click(dialog, "buttonTable35ToInt");
            // The last value keeps its hex text "0x7", so this box holds the token as written
            // rather than a number.
            Assert.Equal(new[] { "88", "44", "4", "5", "0x7" }, Boxes(dialog, "textBoxHsyncPlacement", "textBoxHsyncDuration", "textBoxVsyncPlacement", "textBoxVsyncDuration", "textBox0x17_6_5"));
            dialog.Invoke(new System.Action(() =>
            {
                // The table boxes are emptied so the assert after the rebuild can only pass if the
                // tables come from the value boxes alone.
                Field<TextBox>(dialog, "textBoxTable33").Text = "";
                Field<TextBox>(dialog, "textBoxTable35").Text = "";
                Field<TextBox>(dialog, "textBoxMsb").Text = "";
            }));
            Click(dialog, "buttonIntToTable33");
            // Every token comes back as it was typed, the one-digit "0x7" included.
            Assert.Equal(new[] { "{0x25,0x14,0x2f,0x00,0x21,0xc0}", "{0x16,0x02,0xc0,0x10,0x05,0x7}", "{0x00,0x00}" }, Boxes(dialog, "textBoxTable33", "textBoxTable35", "textBoxMsb"));

            // Comma and space between the bytes; a short msb token reads as 0.
            Fill(dialog, "textBoxTable33", "{0x25, 0x14, 0x2f, 0x00, 0x21, 0xc0}", "textBoxTable35", "{0x16, 0x02, 0xc0, 0x10, 0x05, 0x7}", "textBoxMsb", "{0, 0x80}");
            // With msb {0, 0x80} the hsync delay reads 1172, which is the earlier 148 plus 1024,
            // while every other value stays as before.
            Click(dialog, "buttonTable33ToInt");
            Click(dialog, "buttonTable35ToInt");
            Assert.Equal(new[] { "1172", "20", "1", "1920", "540", "88" }, Boxes(dialog, "textBoxHsyncDelay", "textBoxVsyncDelay", "textBoxInterlaceOffset", "textBoxActiveWidth", "textBoxActiveHeight", "textBoxHsyncPlacement"));
            // A vsync delay past its 6 bits leaves the hsync delay alone.
            Fill(dialog, "textBoxVsyncDelay", "84");
            Click(dialog, "buttonIntToTable33");
            // Table 33 and the msb come back exactly as they were parsed, and the msb is now
            // written in two-digit form as 0x00.
            Assert.Equal(new[] { "{0x25,0x14,0x2f,0x00,0x21,0xc0}", "{0x00,0x80}" }, Boxes(dialog, "textBoxTable33", "textBoxMsb"));
            // A missing value rebuilds no table.
            Fill(dialog, "textBoxActiveWidth", "");
            // With the active width empty, the rebuild shows a message that names the missing
            // values.
            Assert.Contains("missing values", MessageAfterClick(s, dialog, "buttonIntToTable33"));
            // All three tables still hold what they held before the failed click.
            Assert.Equal(new[] { "{0x25,0x14,0x2f,0x00,0x21,0xc0}", "{0x16,0x02,0xc0,0x10,0x05,0x7}", "{0x00,0x80}" }, Boxes(dialog, "textBoxTable33", "textBoxTable35", "textBoxMsb"));

            Fill(dialog, "textBoxTable33", "{0x25,0x14}");
            // A two-byte table 33 is refused with a message and converts nothing.
            Assert.Contains("not enough arguments", MessageAfterClick(s, dialog, "buttonTable33ToInt"));
            // The hsync delay still holds its earlier 1172, so a failed parse writes no value at
            // all.
            Assert.Equal("1172", Boxes(dialog, "textBoxHsyncDelay")[0]);
            // Closed on its own thread, so the shared main window has no dialog left open when the
            // next test starts.
            dialog.Invoke(new System.Action(() => dialog.Close()));
        }

        [Fact]
        public void TcRateChosenBecomesTheCueSheetTcTypeAndStartsAt30EachTime()
        {
            FormTcRate dialog = Open<FormTcRate>("showTcFpsDialogToolStripMenuItem");
            // Each radio button sets dialog.tctype at once, before OK, and the last pick, 25, is
            // the one handed on.
            foreach (var pick in new[] { new { button = "radioButton24", rate = TCTYPE.TC24 }, new { button = "radioButtonDf", rate = TCTYPE.TCDF },
                new { button = "radioButton30", rate = TCTYPE.TC30 }, new { button = "radioButton25", rate = TCTYPE.TC25 } })
            {
                dialog.Invoke(new System.Action(() => Field<RadioButton>(dialog, pick.button).Checked = true));
                // tctype is a plain public field, so it is read from the test thread without
                // Invoke.
                Assert.Equal(pick.rate, dialog.tctype);
            }
            Click(dialog, "buttonOk");
            // WaitFor polls until the main window's MIDI timecode combo box shows the rate chosen
            // with OK.
            UnitSession.WaitFor(() => s.Ui(() => s.Get<ComboBox>("comboBoxMidiTcType").Text) == "25");
            FormTcRate again = Open<FormTcRate>("showTcFpsDialogToolStripMenuItem");
            // Reopened after 25 was chosen, the dialog starts again on 30 rather than on the last
            // choice.
            Assert.True((bool)again.Invoke(new System.Func<bool>(() => Field<RadioButton>(again, "radioButton30").Checked)));
            Assert.Equal(TCTYPE.TC30, again.tctype);
            again.Invoke(new System.Action(() => Field<RadioButton>(again, "radioButtonDf").Checked = true));
            Click(again, "buttonOk");
            // The second OK hands on drop frame, which the combo box shows as "DF".
            UnitSession.WaitFor(() => s.Ui(() => s.Get<ComboBox>("comboBoxMidiTcType").Text) == "DF");
            // Closed without OK, the dialog hands nothing on.
            FormTcRate closed = Open<FormTcRate>("showTcFpsDialogToolStripMenuItem");
            closed.Invoke(new System.Action(() => Field<RadioButton>(closed, "radioButton24").Checked = true));
            closed.Invoke(new System.Action(() => closed.Close()));
            // Polls until the dialog closed without OK is no longer visible.
            UnitSession.WaitFor(() => !s.Ui(() => closed.Visible));
            // Runs nothing; it only makes one more round trip through s.Ui before the combo box is
            // read.
            s.Ui(() => { });
            // The 24 picked in the closed dialog never reached the main window, which still shows
            // the DF set by the last OK.
            Assert.Equal("DF", s.Ui(() => s.Get<ComboBox>("comboBoxMidiTcType").Text));
        }
    }
}
