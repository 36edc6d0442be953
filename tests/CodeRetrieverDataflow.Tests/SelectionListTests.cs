/*
 * Tests for the Selection List (mnemonicListBox) and its parallel list of DataFlow objects. They
 * insert built mnemonics in Above, Over or Below mode, refuse duplicates, bad picks and gapped
 * selections, and select and delete rows. The renumber panel is filled by globalRenumButton,
 * edited with form boxes and truncation widths, and emptied by Insert or Clear; its boxes and
 * widths then show in the inserted row. Helpers build Individual name mnemonics, load form boxes
 * straight into the form's fields and compare rows by letter codes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    public class SelectionListTests
    {
        internal const string Ins = "insertMnemonicButton", Ren = "globalRenumButton";
        /// <summary>
        /// The text every Individual &gt; Individual &gt; Name row has after its boxes: the
        /// separator and the mnemonic prefix.
        /// </summary>
        internal const string Ind = " || IND|INDIVIDUAL:NAME::";
        /// <summary>
        /// Letter codes for the expected rows: F first name, L last name, A all three names, S the
        /// spouse's first name.
        /// </summary>
        static readonly Dictionary<char, string> Row = new Dictionary<char, string>
        {
            { 'F', "box1_1" + Ind + "FIRST NAME" }, { 'L', "box1_3" + Ind + "LAST NAME" },
            { 'A', "box1_1 box1_2 box1_3" + Ind + "FIRST+MIDDLE+LAST NAME" }, { 'S', "box2_1 || IND|SPOUSE:NAME::FIRST NAME" }
        };

        // Builds Individual > Individual > Name > comb and clicks Insert (or another button).
        internal static void Build(FormDriver d, string comb, string click = Ins)
        {
            d.Build("Individual", "Individual", "Name", comb);
            d.Click(click);
        }

        // Loads the form box list as the File menu does.
        internal static void LoadBoxes(FormDriver d)
        {
            // formBoxList is set directly; its widths 5 and 12 are what truncation by form box
            // copies.
            d.Set("formBoxList", new List<FormBox> { new FormBox("box7_1", "5"), new FormBox("box7_2", "12") });
            d.Get<ListBox>("formBoxListBox").Items.AddRange(new[] { "box7_1", "box7_2" });
        }

        internal static void Select(FormDriver d, string list, params int[] rows)
        {
            // The selection is cleared first, so passing no rows leaves nothing selected.
            d.Get<ListBox>(list).ClearSelected();
            foreach (var r in rows) d.Get<ListBox>(list).SetSelected(r, true);
        }

        // Types a truncation width and clicks Add.
        internal static void Trunc(FormDriver d, string width)
        {
            Type(d, "manTruncEntry", width);
            d.Click("truncAddButton");
        }

        internal static void Type(FormDriver d, string box, string text) => d.Get<TextBox>(box).Text = text;

        /// <summary>
        /// Empty parts are dropped, so "0 2" gives [0, 2] and "" gives an empty array.
        /// </summary>
        static int[] Ints(string s) => s.Split(' ').Where(x => x != "").Select(int.Parse).ToArray();

        // A renumber panel row: box, width and description in columns.
        static string P(string box, string width, string desc) => box.PadRight(10) + width.PadRight(11) + desc + "\t";

        internal static RichTextBox Code(FormDriver d) => d.Get<RichTextBox>("retrieveText");

        /// <summary>
        /// The panel row of the first name box before any renumbering or truncation.
        /// </summary>
        static readonly string F1 = P("box1_1", "", "First name");

        static string[] Panel(FormDriver d) => d.ListItems("renumList");

        /// <summary>
        /// The lit insert-mode button is the one whose BackColor is SystemColors.Info.
        /// </summary>
        static string[] Lit(FormDriver d) =>
            new[] { "Above", "Over", "Below" }.Where(m => d.Get<Button>("insert" + m + "MnemonicButton").BackColor == SystemColors.Info).ToArray();

        // The Selection List shows the rows, and the stored entries follow them.
        static void AssertRows(FormDriver d, string rows)
        {
            var expected = rows.Select(c => Row[c]).ToArray();
            Assert.Equal(expected, d.ListItems("mnemonicListBox"));
            // The DataFlow mnemonics are the row texts from "IND|" on, so rows and objects must
            // match one to one and in order.
            Assert.Equal(expected.Select(r => r.Substring(r.IndexOf("IND|"))), d.Get<List<DataFlow>>("dfObjectList").Select(o => o.Mnemonic));
        }

        [Theory]
        [InlineData("Above", "", "A", "AFL", false)]
        [InlineData("Above", "1", "A", "FAL", false)]
        [InlineData("Over", "", "A", "A", false)]
        [InlineData("Over", "1", "A", "FA", false)]
        [InlineData("Below", "", "A", "FLA", false)]
        [InlineData("Below", "0", "A", "FAL", false)]
        [InlineData("Above", "", "F", "FL", true)]
        [InlineData("Below", "0", "F", "FL", true)]
        [InlineData("Over", "1", "F", "FL", true)]
        [InlineData("Over", "0 1", "F", "F", false)]
        [InlineData("Over", "", "F", "F", false)]
        public void InsertPutsTheRowWhereTheModeSaysAndRefusesAListedOne(string mode, string selected, string row, string rows, bool refused)
        {
            using (var d = new FormDriver())
            {
                // Below is lit when the form opens, so the first two inserts append F and L and
                // give rows FL.
                Assert.Equal(new[] { "Below" }, Lit(d));
                Build(d, "First Name");
                Build(d, "Last Name");
                // Above puts the row before the selection or at the top. Below puts it after the
                // selection or at the end. Over replaces the selected rows, or all rows when none
                // is selected. E.g. Over with row 1 selected turns FL into FA.
                d.Click("insert" + mode + "MnemonicButton");
                Assert.Equal(new[] { mode }, Lit(d));
                Select(d, "mnemonicListBox", Ints(selected));
                // F is refused unless Over replaces the listed F row. With rows 0 and 1 selected,
                // or with none, Over leaves just F. With only row 1 selected, F stays in row 0 and
                // the insert is refused.
                Build(d, row == "A" ? "First+Middle+Last Name" : "First Name");
                AssertRows(d, rows);
                Assert.Equal(refused ? new[] { true } : new bool[0], d.Messages.Select(m => m.Contains("FIRST NAME\n\n  Is already in the Selection List")));
                // A refused insert keeps the selection; an accepted one clears it.
                Assert.Equal(refused ? Ints(selected) : new int[0], d.Get<ListBox>("mnemonicListBox").SelectedIndices.Cast<int>());
            }
        }

        [Theory]
        [InlineData("", "Last Name", "LAST NAME\n\n  Is already in the Selection List")]
        [InlineData("", "Middle Initial", "IND|INDIVIDUAL:NAME::MIDDLE INITIAL\n\n  Bad selection")]
        [InlineData("0 2", "Last Name", "must be in one block with no gaps")]
        public void ARefusedInsertLeavesNothingBehind(string selected, string comb, string message)
        {
            using (var d = new FormDriver())
            {
                Build(d, "First Name");
                Build(d, "Last Name");
                Build(d, "First+Middle+Last Name");
                Select(d, "mnemonicListBox", Ints(selected));
                // Last Name is already row L, and Middle Initial alone is a bad selection. With
                // rows 0 and 2 selected, only the gap is reported, although Last Name is also
                // listed.
                Build(d, comb);
                Assert.Contains(message, Assert.Single(d.Messages));
                AssertRows(d, "FLA");
                // After Reset, a spouse entry is appended as S, so the refusal did not block the
                // next insert.
                d.Click("resetMnemonicButton");
                d.Build("Individual", "Spouse", "Name", "First Name");
                d.Click(Ins);
                AssertRows(d, "FLAS");
            }
        }

        [Fact]
        public void SelectAllResetAndDelete()
        {
            using (var d = new FormDriver())
            {
                var list = d.Get<ListBox>("mnemonicListBox");
                Build(d, "First Name");
                Build(d, "Last Name");
                Build(d, "First+Middle+Last Name");
                d.Click("selectAllMnemonicButton");
                // Select All selects every row, and Reset clears the selection without deleting
                // any row.
                Assert.Equal(new[] { 0, 1, 2 }, list.SelectedIndices.Cast<int>());
                d.Click("resetMnemonicButton");
                Assert.Empty(list.SelectedIndices);
                Select(d, "mnemonicListBox", 1);
                // Deleting row 1 removes L from both the list and the DataFlow objects.
                d.Click("deleteMnemonicButton");
                AssertRows(d, "FA");
                d.Click("selectAllMnemonicButton");
                d.Click("deleteMnemonicButton");
                AssertRows(d, "");
            }
        }

        [Fact]
        public void RenumberFillsThePanelWithTheBuiltOrSelectedEntrysBoxes()
        {
            using (var d = new FormDriver())
            {
                var panel = d.Get<Panel>("renumTruncPanel");
                Assert.False(panel.Enabled);
                // Clicking renumber instead of Insert lists each box of the built entry with its
                // description and an empty width, selects the first row and enables the panel.
                Build(d, "First+Middle+Last Name", Ren);
                Assert.Equal(new[] { P("box1_1", "", "First name"), P("box1_2", "", "Middle initial"), P("box1_3", "", "Last name") }, Panel(d));
                Assert.Equal(new[] { 0 }, d.Get<ListBox>("renumList").SelectedIndices.Cast<int>());
                Assert.True(panel.Enabled);
                // Insert takes the panel's boxes, then empties the panel and disables it.
                d.Click(Ins);
                Assert.Empty(Panel(d));
                Assert.False(panel.Enabled);

                Build(d, "Last Name");
                // With rows A and L listed, renumbering row 1 loads only box1_3.
                Select(d, "mnemonicListBox", 1);
                d.Click(Ren);
                Assert.Equal(new[] { P("box1_3", "", "Last name") }, Panel(d));
                Select(d, "mnemonicListBox", 0, 1);
                d.Click(Ren);
                Assert.Contains("only one Selection List element at a time", d.LastMessage);
            }
        }

        [Fact]
        public void RenumberToFormBoxesShowsTheNewBox()
        {
            using (var d = new FormDriver())
            {
                LoadBoxes(d);
                Build(d, "First Name", Ren);
                Select(d, "formBoxListBox", 0, 1);
                // One panel row against two form boxes is refused and the panel stays unchanged.
                // With one box picked, box1_1 becomes box7_2 and its width stays empty.
                d.Click("renumModifyButton");
                Assert.Contains("same number of elements in each list", d.LastMessage);
                Assert.Equal(new[] { F1 }, Panel(d));
                Select(d, "formBoxListBox", 1);
                d.Click("renumModifyButton");
                Assert.Equal(new[] { P("box7_2", "", "First name") }, Panel(d));
                d.Click(Ins);
                Assert.Equal(new[] { "box7_2" + Ind + "FIRST NAME" }, d.ListItems("mnemonicListBox"));

                // Renumbering the listed entry again rewrites its row in Over mode.
                Select(d, "mnemonicListBox", 0);
                d.Click(Ren);
                Select(d, "formBoxListBox", 0);
                d.Click("renumModifyButton");
                // Over replaces the selected row, so the renumbered entry is not refused as a
                // duplicate and the list keeps one row; the only message is the earlier count
                // refusal.
                d.Click("insertOverMnemonicButton");
                d.Click(Ins);
                Assert.Equal(new[] { "box7_1" + Ind + "FIRST NAME" }, d.ListItems("mnemonicListBox"));
                Assert.Single(d.Messages);
            }
        }

        [Fact]
        public void TruncateByATypedWidthOrByTheFormBoxWidths()
        {
            using (var d = new FormDriver())
            {
                LoadBoxes(d);
                Build(d, "First+Middle+Last Name", Ren);
                // The first panel row is selected after building, so the width 8 goes to box1_1,
                // and the entry is then cleared.
                Trunc(d, "8");
                Assert.Equal("", d.Get<TextBox>("manTruncEntry").Text);
                Select(d, "renumList", 1, 2);
                Select(d, "formBoxListBox", 0, 1);
                // With the entry empty, Add copies form box widths pairwise, in order: 5 from
                // box7_1 to box1_2 and 12 from box7_2 to box1_3.
                d.Click("truncAddButton");
                Assert.Equal(new[] { P("box1_1", "8", "First name"), P("box1_2", "5", "Middle initial"), P("box1_3", "12", "Last name") }, Panel(d));
                d.Click(Ins);
                // Each width is written in square brackets after its box.
                Assert.Equal(new[] { "box1_1[8] box1_2[5] box1_3[12]" + Ind + "FIRST+MIDDLE+LAST NAME" }, d.ListItems("mnemonicListBox"));
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void TruncateRefusesABadWidthAndDeleteAndClearDropTheChanges()
        {
            using (var d = new FormDriver())
            {
                LoadBoxes(d);
                Build(d, "First Name", Ren);
                Trunc(d, "12a");
                Assert.Contains("\"12a\" is not a valid Truncate value", d.LastMessage);
                Type(d, "manTruncEntry", "");
                Select(d, "formBoxListBox", 0, 1);
                // An empty entry with two form boxes against one panel row gives the count refusal
                // again.
                d.Click("truncAddButton");
                Assert.Contains("same number of elements in each list", d.LastMessage);
                Assert.Equal(new[] { F1 }, Panel(d));
                Trunc(d, "6");
                // Del takes the width 6 off again, leaving the row as F1.
                d.Click("truncDelButton");
                Assert.Equal(new[] { F1 }, Panel(d));

                Trunc(d, "6");
                Type(d, "manTruncEntry", "7");
                // Clear empties the panel and the typed width and disables the panel, so the
                // Insert that follows adds a plain F row.
                d.Click("renumClearButton");
                Assert.Empty(Panel(d));
                Assert.Equal("", d.Get<TextBox>("manTruncEntry").Text);
                Assert.False(d.Get<Panel>("renumTruncPanel").Enabled);
                d.Click(Ins);
                AssertRows(d, "F");
            }
        }

        [Theory]
        [InlineData("retrieveJSCodeToolStripMenuItem", "var individual = new Individual();\n\nfoo();\n")]
        [InlineData("retrieveRubyCodeToolStripMenuItem", "foo();\nindividual = Individual.new\n")]
        public void GenerateProfileDeclaresTheProfileOnce(string mode, string text)
        {
            using (var d = new FormDriver())
            {
                var code = Code(d);
                d.Click(mode);
                d.Build("Individual");
                code.Text = "foo();\n";
                code.Select(code.Text.Length, 0);
                // In JavaScript mode the declaration and a blank line go above the code; in Ruby
                // mode the declaration goes in at the caret, here at the end. A second click is
                // refused and the text is left as it was.
                d.Click("generateProfileButton");
                Assert.Equal(text, code.Text);
                Assert.Empty(d.Messages);
                d.Click("generateProfileButton");
                Assert.Contains("Individual - Duplicate Profile Declaration", Assert.Single(d.Messages));
                Assert.Equal(text, code.Text);
            }
        }
    }
}
