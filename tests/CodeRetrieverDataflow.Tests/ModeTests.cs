/*
 * Exercises the retriever's modes: converting Ruby on the clipboard to JS, the Gen Variables
 * toggle, reusing one converter, truncation data, switching between the Ruby and JS menu items,
 * and saving the current mode as the default in settings. The tests click controls through
 * FormDriver and read private fields such as retMode by name with Get.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    public class ModeTests
    {
        /// <summary>
        /// Every converted print line starts with this prefix, so "print 'box7_1', x" becomes
        /// SetValue + "'box7_1', x);".
        /// </summary>
        private const string SetValue = "SFForms.StorageManager.setValue(formInstanceId, ";

        /// <summary>
        /// The menu item reads its Ruby from the clipboard, so the text is copied first; the JS is
        /// then read back from retrieveText.
        /// </summary>
        private static string Convert(FormDriver d, string ruby)
        {
            FormDriver.CopyToClipboard(ruby);
            d.Click("convertRubyToJSToolStripMenuItem");
            return d.Get<RichTextBox>("retrieveText").Text;
        }

        [Fact]
        public void ConvertRubyToJsDeclaresTheProfileConvertsKnownLinesAndCommentsOutTheRest()
        {
            using (var d = new FormDriver())
            {
                // One declaration, one print of a known field and one print of a field the
                // converter does not know.
                var js = Convert(d, "individual = Individual.new\nprint 'box7_1', individual.first_name\nprint 'box8_1', individual.no_such_field\n");

                // The declaration becomes "var individual = new Individual();" followed by a blank
                // line; the unknown line is kept verbatim inside a CONVERSION FAILURE block
                // comment rather than dropped.
                Assert.Equal("var individual = new Individual();\n\n" +
                             SetValue + "'box7_1', individual.first_name);\n" +
                             "/* CONVERSION FAILURE\nprint 'box8_1', individual.no_such_field\n*/\n", js);
                Assert.Contains("Some Ruby code was not converted", d.LastMessage);
                // Converting also switches the mode to convertRubyToJS and moves the check mark
                // away from the JS retrieve item.
                Assert.Equal(retrieverMode.convertRubyToJS, (retrieverMode)d.Get<object>("retMode"));
                Assert.True(d.Get<ToolStripMenuItem>("convertRubyToJSToolStripMenuItem").Checked);
                Assert.False(d.Get<ToolStripMenuItem>("retrieveJSCodeToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void GenVariablesOnDeclaresTheVariablesOfAMultiLineConversionFirst()
        {
            using (var d = new FormDriver())
            {
                // One click turns the toggle from OFF to ON.
                d.Click("generateGlobalsButton");
                Assert.Equal("Gen Variables: ON", d.Get<Button>("generateGlobalsButton").Text);

                var js = Convert(d, "ssn = individual.ssn\nprint 'box5_2', ssn\n");

                // With the toggle ON, the variable ssn assigned in the Ruby is declared as "var
                // ssn = '';" with a blank line before the converted lines.
                Assert.Equal("var ssn = '';\n\nssn = individual.ssn;\n" + SetValue + "'box5_2', ssn);\n", js);
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void AConverterUsedAgainGivesOnlyTheNewConversion()
        {
            using (var d = new FormDriver())
            {
                var xml = d.Get<XDocument>("xmlDocument");
                // The converter is built directly on the form's XDocument, outside any menu item.
                var converter = new DataFlowConverter.ConvertRuby(ref xml, false);
                FormDriver.CopyToClipboard("print 'box7_1', individual.first_name\n");
                converter.DoConversion();
                FormDriver.CopyToClipboard("print 'box8_1', individual.first_name\n");
                converter.DoConversion();
                // Only box8_1 remains, so a second DoConversion replaces convertStr instead of
                // adding to it.
                Assert.Equal(SetValue + "'box8_1', individual.first_name);\n", converter.convertStr);
            }
        }

        [Fact]
        public void TruncationDataReportsEachTruncatedBoxAndDiffForConflictingLengths()
        {
            // The clipboard is filled before the form opens. ssn carries its [0,3] cut to box2_1,
            // so box2_1 reports 3; box1_1 is printed with lengths 10 and 12, so it reports DIFF;
            // box3_1 has no cut and is left out.
            FormDriver.CopyToClipboard("ssn = individual.ssn[0,3]\nprint 'box2_1', ssn\nfname = individual.first_name\n" +
                                       "print 'box1_1', fname[0,10]\nprint 'box1_1', fname[0,12]\nprint 'box3_1', individual.last_name\n");
            using (new FormDriver())
            {
                Assert.Equal(new[] { "box2_1|3", "box1_1|DIFF" }, new ProcessRubyScript.RubyExpression().GetTruncationData());
            }
        }

        [Fact]
        public void RubyAndJsMenuItemsSwitchTheCheckMarksAndTheGlobalsButton()
        {
            using (var d = new FormDriver())
            {
                var js = d.Get<ToolStripMenuItem>("retrieveJSCodeToolStripMenuItem");
                var ruby = d.Get<ToolStripMenuItem>("retrieveRubyCodeToolStripMenuItem");
                var button = d.Get<Button>("generateGlobalsButton");

                // Ruby mode relabels the globals button and makes retrieve output Ruby print lines
                // instead of setValue calls.
                d.Click("retrieveRubyCodeToolStripMenuItem");
                Assert.True(ruby.Checked && !js.Checked);
                Assert.Equal("Generate Globals", button.Text);
                Assert.Equal(retrieverMode.retrieveRuby, (retrieverMode)d.Get<object>("retMode"));
                SelectionListTests.Build(d, "First Name");
                d.Click("retrieveButton");
                Assert.Equal("print 'box1_1', individual.first_name\n\n", SelectionListTests.Code(d).Text);

                // Going back to JS restores the Gen Variables label, in its OFF state.
                d.Click("retrieveJSCodeToolStripMenuItem");
                Assert.True(js.Checked && !ruby.Checked);
                Assert.Equal("Gen Variables: OFF", button.Text);
                Assert.Equal(retrieverMode.retrieveJS, (retrieverMode)d.Get<object>("retMode"));
            }
        }

        [Fact]
        public void SetCurrentModeAsDefaultSavesRubyModeAndTheNextStartKeepsItWithAWarning()
        {
            // Settings.Default is shared with every other test, so the finally block always writes
            // retrieveJS back and saves it.
            var settings = Properties.Settings.Default;
            try
            {
                using (var d = new FormDriver())
                {
                    d.Click("retrieveRubyCodeToolStripMenuItem");
                    d.Click("setCurrentModeAsDefaultToolStripMenuItem");
                }
                // Setting retrieveJS in memory and then calling Reload throws that value away;
                // reading retrieveRuby afterwards proves the menu item saved the mode to storage.
                settings.DefaultMode = "retrieveJS";
                settings.Reload();
                Assert.Equal("retrieveRuby", settings.DefaultMode);

                // Started with the saved Ruby default, the form warns and suggests switching to
                // JS, but it keeps Ruby mode, its check mark and the Generate Globals label.
                using (var d = new FormDriver(defaultMode: settings.DefaultMode))
                {
                    Assert.Contains("Switch to JS and make it default", d.Messages);
                    Assert.Equal(retrieverMode.retrieveRuby, (retrieverMode)d.Get<object>("retMode"));
                    Assert.True(d.Get<ToolStripMenuItem>("retrieveRubyCodeToolStripMenuItem").Checked);
                    Assert.Equal("Generate Globals", d.Get<Button>("generateGlobalsButton").Text);
                }
            }
            finally
            {
                settings.DefaultMode = "retrieveJS";
                settings.Save();
            }
        }
    }
}
