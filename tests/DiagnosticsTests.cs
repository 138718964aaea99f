/*
 * Writes nested sections, a warning, a long message and an indent into the debug window, then
 * reads its text box back line by line.
 */
using System;
using System.Windows.Forms;
using CourseMakerLib;
using Xunit;

namespace CourseMakerTests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void DebugWindowNestsSections()
        {
            Diagnostics.SetupDebug();
            Diagnostics.StartSection("a");
            Diagnostics.DebugMessage("in a");
            Diagnostics.StartSection("b");
            Diagnostics.WarningMessage("careful");
            Diagnostics.EndSection("end b");
            // Longer messages are cut to 80 characters, as the expected line shows.
            Diagnostics.ShortMessage(new string('x', 100));
            Diagnostics.EndSection("end a");
            Diagnostics.IndentIn();
            Diagnostics.DebugMessage("indented");
            Diagnostics.IndentOut();

            Form form = Application.OpenForms["DebugForm"];
            string[] lines = form.Controls["debugMessageTextBox"].Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            form.Close();
            // Each level adds three spaces after one leading space, so depth 2 gives seven; a
            // warning puts * in place of that first space, and the trailing CRLF leaves an empty
            // last element.
            Assert.Equal(new[] {
                " " + Diagnostics.Version,
                " a",
                "    in a",
                "    b",
                "*      careful",
                "    end b",
                "    " + new string('x', 80),
                " end a",
                "    indented",
                "" }, lines);
        }
    }
}
