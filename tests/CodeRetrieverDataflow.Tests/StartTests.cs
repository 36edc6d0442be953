/*
 * Checks that the main window opens with the expected menus, visible lists, a loaded XML document
 * and JS retrieval as the default mode. A FormDriver is opened for the test and disposed when it
 * ends.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenusListsAndDataInTheDefaultMode()
        {
            using (var d = new FormDriver())
            {
                // Maps each top-level menu's text to its drop-down item texts, with "&" removed
                // from both so mnemonic markers don't affect the match; ToDictionary throws if two
                // stripped menu names are the same.
                var menus = d.Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().ToDictionary(
                    m => m.Text.Replace("&", ""),
                    m => m.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray());

                Assert.Equal(new[] { "File", "Profile", "Mode", "Copy" }, menus.Keys.ToArray());
                Assert.Equal(new[] { "Individual", "Entity", "Fiduciary", "Preparer", "Equifax" }, menus["Profile"]);
                Assert.Equal(new[] { "Retrieve JS Code", "Retrieve Ruby Code", "Convert Ruby to JS", "Set Current Mode as Default" }, menus["Mode"]);
                Assert.Equal(new[] { "Dataflow Code" }, menus["Copy"]);
                Assert.Contains("Exit", menus["File"]);
                Assert.True(d.Get<ListBox>("tagList").Visible);
                Assert.True(d.Get<ListBox>("mnemonicListBox").Visible);

                Assert.NotNull(d.Get<XDocument>("xmlDocument"));
                // retMode is read as object and cast, so the test fails with an exception if the
                // value isn't a retrieverMode.
                Assert.Equal(retrieverMode.retrieveJS, (retrieverMode)d.Get<object>("retMode"));
                Assert.True(d.Get<ToolStripMenuItem>("retrieveJSCodeToolStripMenuItem").Checked);
                Assert.Equal("Gen Variables: OFF", d.Get<Button>("generateGlobalsButton").Text);
                // The driver's Messages collection must still be empty at this point.
                Assert.Empty(d.Messages);
            }
        }
    }
}
