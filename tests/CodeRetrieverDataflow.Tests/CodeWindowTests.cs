/*
 * Each test opens Form1 through a FormDriver, loads retrieveText with text and a selection, clicks
 * one code window button and checks the resulting text, selection and message boxes. The
 * condition, box renumbering, globals, delete and copy buttons are each tried on a good selection
 * and on the selections they refuse.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    public class CodeWindowTests
    {
        /// <summary>
        /// Three lines of six characters each, so the lines start at offsets 0, 6 and 12, and a
        /// selection from 0 of length 12 covers exactly the first two lines.
        /// </summary>
        private const string Lines = "a = 1\nb = 2\nc = 3\n";
        /// <summary>
        /// The first line is 18 characters with its newline. Offsets 0 to 17 select it without the
        /// newline and hold the single box 'box3_2', while 0 to 33 runs to the end of the second
        /// line and holds two boxes.
        /// </summary>
        private const string Boxes = "print 'box3_2', x\nprint 'box4', y\n";
        /// <summary>
        /// The exact text the Ruby globals button is expected to put above the code.
        /// </summary>
        private const string Globals = "$,=\"\\x02\"\n$\\=\"\\x03\\n\"\n\n";

        /// <summary>
        /// A start of 0 and a length of 0, the defaults, leave only a caret, which the buttons
        /// treat as no selection.
        /// </summary>
        private static RichTextBox Code(FormDriver d, string text, int start = 0, int length = 0)
        {
            var code = d.Get<RichTextBox>("retrieveText");
            code.Text = text;
            code.Select(start, length);
            return code;
        }

        [Theory]
        [InlineData(null, "if (individual.married_joint.trim() !== '') {\n\n\ta = 1\n\tb = 2\n}\nc = 3\n")]
        [InlineData("retrieveRubyCodeToolStripMenuItem", "if (!individual.married_joint.strip.empty?)\n\n\ta = 1\n\tb = 2\nend\nc = 3\n")]
        public void CondWrapsTheSelectedLinesInTheChosenSpouseCondition(string mode, string expected)
        {
            // A null mode keeps the JavaScript mode the driver sets as default. The Ruby menu item
            // switches the expected condition from trim() !== '' with a closing brace to
            // strip.empty? with end.
            using (var d = new FormDriver())
            {
                if (mode != null)
                    d.Click(mode);
                d.Build("Individual", "Spouse");
                Assert.Equal(new[] { "Have Married Filing Joint", "Have Married Filing Separate", "Have Married Filing Joint or Separate" }, d.ListItems("condList"));
                var code = Code(d, Lines, 0, 12);
                d.Pick("condList", "Have Married Filing Joint");

                d.Click("condButton");

                Assert.Equal(expected, code.Text);
                // After it is used, the chosen condition is deselected, so the next Cond needs a
                // new pick.
                Assert.Equal(-1, d.Get<ListBox>("condList").SelectedIndex);
                Assert.Empty(d.Messages);
            }
        }

        [Theory]
        [InlineData(0, 0, "You must first select text")]
        [InlineData(2, 10, "must not lie inside other text")]
        [InlineData(0, 7, "must not lie inside other text")]
        public void CondRefusesAMissingOrPartLineSelection(int start, int length, string error)
        {
            using (var d = new FormDriver())
            {
                d.Build("Individual", "Spouse");
                // A start of 2 begins inside "a = 1", and 0 to 7 ends inside "b = 2", so only
                // whole lines are accepted; a refused selection leaves the text as it was.
                var code = Code(d, Lines, start, length);
                d.Pick("condList", "Have Married Filing Joint");

                d.Click("condButton");

                Assert.Equal(Lines, code.Text);
                Assert.Contains(error, d.LastMessage);
            }
        }

        [Fact]
        public void CondResetClearsTheConditionSoCondAsksForOne()
        {
            using (var d = new FormDriver())
            {
                d.Build("Individual", "Spouse");
                var code = Code(d, Lines, 0, 6);
                d.Pick("condList", "Have Married Filing Separate");

                d.Click("condResetButton");
                Assert.Equal(-1, d.Get<ListBox>("condList").SelectedIndex);

                // With the condition deselected, Cond leaves the text alone and asks for a pick
                // from the list.
                d.Click("condButton");
                Assert.Equal(Lines, code.Text);
                Assert.Contains("Conditional Dataflow list", d.LastMessage);
            }
        }

        [Theory]
        [InlineData(0, 17, true, "print 'box9_2', x\nprint 'box4', y\n")]
        [InlineData(0, 33, true, null)]
        [InlineData(0, 17, false, null)]
        [InlineData(0, 0, true, null)]
        public void RenumberBoxReplacesTheOneSelectedBoxWithTheChosenFormBox(int start, int length, bool pick, string expected)
        {
            using (var d = new FormDriver())
            {
                d.Get<ListBox>("formBoxListBox").Items.AddRange(new object[] { "box9_1", "box9_2" });
                var code = Code(d, Boxes, start, length);
                if (pick)
                    d.Pick("formBoxListBox", "box9_2");

                d.Click("renumBoxButton");

                // Only the first case changes the text: one box selected with box9_2 picked. Two
                // boxes, no pick or no selection all leave the text and give the same refusal.
                Assert.Equal(expected ?? Boxes, code.Text);
                if (expected == null)
                    Assert.Contains("You must select 1 box", d.LastMessage);
                else
                    Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void GenerateGlobalsInRubyInsertsThemAtTheTopOnceKeepingTheSelection()
        {
            using (var d = new FormDriver())
            {
                d.Click("retrieveRubyCodeToolStripMenuItem");
                // Offsets 6 to 14 select 'box3_2', quotes included, so the test can check that the
                // selection moves down with its text when the globals go in above it.
                var code = Code(d, Boxes, 6, 8);

                d.Click("generateGlobalsButton");
                Assert.Equal(Globals + Boxes, code.Text);
                Assert.Equal("'box3_2'", code.SelectedText);
                Assert.Empty(d.Messages);

                // A second click finds the globals already at the top and refuses to insert them
                // twice.
                d.Click("generateGlobalsButton");
                Assert.Equal(Globals + Boxes, code.Text);
                Assert.Contains("Generate $ Variables Error", d.LastMessage);
            }
        }

        [Fact]
        public void GenVariablesInJsTogglesOnAndOffWithoutTouchingTheCode()
        {
            using (var d = new FormDriver())
            {
                var code = Code(d, Lines);
                var button = d.Get<Button>("generateGlobalsButton");

                d.Click("generateGlobalsButton");
                Assert.Equal("Gen Variables: ON", button.Text);
                d.Click("generateGlobalsButton");
                Assert.Equal("Gen Variables: OFF", button.Text);
                Assert.Equal(Lines, code.Text);
            }
        }

        [Theory]
        [InlineData(6, 6, "a = 1\nc = 3\n")]
        [InlineData(3, 0, "")]
        public void DeleteRemovesTheSelectionOrElseTheWholeCode(int start, int length, string expected)
        {
            using (var d = new FormDriver())
            {
                var code = Code(d, Lines, start, length);
                // Offsets 6 to 12 are the whole line "b = 2", which alone is removed. A caret at 3
                // with no selection clears all the text.
                d.Click("deleteDataflowButton");
                Assert.Equal(expected, code.Text);
            }
        }

        [Fact]
        public void CopyDataflowCodePutsTheTrimmedCodeOnTheClipboard()
        {
            using (var d = new FormDriver())
            {
                Code(d, "\n  var x = 1;\ny = 2;\n\n");
                // The leading newline and spaces and the trailing newlines are trimmed from the
                // whole text; the inner line break stays.
                d.Click("dataFlowCodeToolStripMenuItem");

                Assert.Equal("var x = 1;\ny = 2;", ReadClipboard());
            }
        }

        // Mono serves its clipboard to other processes only from its message loop, so the loop
        // is pumped while xclip reads it.
        private static string ReadClipboard()
        {
            var xclip = Process.Start(new ProcessStartInfo("xclip", "-o -selection clipboard")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The read is started before the wait, so xclip's output is drained while the loop
            // below runs.
            var output = xclip.StandardOutput.ReadToEndAsync();
            // WaitForExit(20) returns false every 20 milliseconds while xclip runs, which gives
            // the loop its turn to pump; output.Result then waits for the read to end.
            while (!xclip.WaitForExit(20))
                Application.DoEvents();
            return output.Result;
        }
    }
}
