/*
 * Covers retrieving code from the selection list into the code box: renumbered boxes and
 * truncation, dependents expanded into one block each with shifted boxes, short box numbers,
 * exact-name renumbering in ModifyDf, checks on the box offset, an empty list, and insertion at
 * the caret. The selection-list helpers (Build, Ins, Ren, Select, Type, Trunc, Code, LoadBoxes)
 * come from SelectionListTests through the using static.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CodeRetrieverDataflow.Tests.SelectionListTests;

namespace CodeRetrieverDataflow.Tests
{
    public class RetrieveTests
    {
        /// <summary>
        /// Prefix shared by every expected JS line.
        /// </summary>
        const string Set = "SFForms.StorageManager.setValue(formInstanceId, ";

        // The retrieved block of dependent n, its boxes shifted by offset.
        static string Dep(int n, int offset) => string.Format("{0}'box10_{1}', individual.dependent{3}_first_name);\n{0}'box10_{2}', individual.dependent{3}_last_name);\n\n",
            Set, 1 + offset, 2 + offset, n);

        // Opens Individual > Dependents, picks the count and inserts Name > First Name.
        static void InsertDependents(FormDriver d, string count, string offset)
        {
            d.Build("Individual", "Dependents");
            d.Pick("tagList", count);
            d.Pick("subTagList", "Name");
            d.Pick("subTagCombList", "First Name");
            d.Click(Ins);
            // The offset is typed only after the entry has been inserted; it is checked and
            // applied when retrieve is clicked.
            Type(d, "boxOffsetEntry", offset);
        }

        [Fact]
        public void RetrievesEachEntryWithItsNewBoxAndTruncation()
        {
            using (var d = new FormDriver())
            {
                LoadBoxes(d);
                // First Name goes onto the renumber list, gets the first loaded box through
                // renumModifyButton and is inserted; Last Name is then renumbered, cut to 5 and
                // inserted as a second entry.
                Build(d, "First Name", Ren);
                Select(d, "formBoxListBox", 0);
                d.Click("renumModifyButton");
                d.Click(Ins);
                d.Pick("subTagCombList", "Last Name");
                d.Click(Ren);
                Trunc(d, "5");
                d.Click(Ins);
                d.Click("retrieveButton");
                // The expected output shows first name in box7_1 and last name in box1_3 wrapped
                // in substr(0,5), each block followed by a blank line.
                Assert.Equal(Set + "'box7_1', individual.first_name);\n\n" + Set + "'box1_3', (individual.last_name).substr(0,5));\n\n",
                             Code(d).Text);
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void DependentsRetrieveOneBlockPerDependentWithBoxesShiftedByTheOffset()
        {
            using (var d = new FormDriver())
            {
                InsertDependents(d, "2 Dependents", "10");
                // The count list offers 1 to 10 dependents, singular only for 1, and ends with
                // <RETURN>.
                Assert.Equal(Enumerable.Range(1, 10).Select(n => n + (n == 1 ? " Dependent" : " Dependents")).Concat(new[] { "<RETURN>" }),
                             d.ListItems("tagList"));
                Assert.True(d.Get<Panel>("boxOffsetPanel").Enabled);
                d.Click("retrieveButton");
                // The offset is added to the number after the underscore: dependent 1 keeps
                // box10_1 and box10_2, while dependent 2 gets Dep(2,10), that is box10_11 and
                // box10_12.
                Assert.Equal(Dep(1, 0) + Dep(2, 10), Code(d).Text);
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void ShortBoxNumbersShiftEachDependentsPlainBoxesByTheOffset()
        {
            using (var d = new FormDriver())
            {
                // With short box numbers the offset is added to the whole number after "box": with
                // offset 10, box5 becomes box15 and box11 becomes box21 for dependent 2.
                d.Get<CheckBox>("shortBoxNumCheckBox").Checked = true;
                // The box list and its list box are filled by hand and kept in step, in place of
                // loading a file.
                d.Set("formBoxList", new List<FormBox> { new FormBox("box5", "MAN"), new FormBox("box11", "MAN") });
                d.Get<ListBox>("formBoxListBox").Items.AddRange(new[] { "box5", "box11" });
                d.Build("Individual", "Dependents");
                d.Pick("tagList", "2 Dependents");
                d.Pick("subTagList", "Name");
                d.Pick("subTagCombList", "First Name");
                d.Click(Ren);
                Select(d, "renumList", 0, 1);
                Select(d, "formBoxListBox", 0, 1);
                d.Click("renumModifyButton");
                d.Click(Ins);
                Type(d, "boxOffsetEntry", "10");
                d.Click("retrieveButton");
                Assert.Equal(string.Format("{0}'box5', individual.dependent1_first_name);\n{0}'box11', individual.dependent1_last_name);\n\n" +
                                           "{0}'box15', individual.dependent2_first_name);\n{0}'box21', individual.dependent2_last_name);\n\n", Set), Code(d).Text);
            }
        }

        [Fact]
        public void RenumberingABoxLeavesALongerBoxNameThatStartsWithItAlone()
        {
            using (var d = new FormDriver())
            {
                // box1_1 is a prefix of box1_12; renumbering must replace only the exact name, so
                // box1_12 becomes box7_2 and not box7_12.
                var df = new DataFlow("M") { DataFlowCode = Set + "'box1_1', a);\n" + Set + "'box1_12', b);" };
                df.BoxNum.AddRange(new[] { "box1_1", "box1_12" });
                df.NewBoxNum.AddRange(new[] { "box7_1", "box7_2" });
                df.BoxWidth.AddRange(new[] { "", "" });
                // ModifyDf returns one string per DataFlow, and the result ends in a newline that
                // the input lacks.
                Assert.Equal(new[] { Set + "'box7_1', a);\n" + Set + "'box7_2', b);\n" }, d.Form.ModifyDf(new List<DataFlow> { df }));
            }
        }

        /// <summary>
        /// A missing offset with two dependents and a non-numeric offset both stop retrieval; an
        /// offset with one dependent only warns, and the first block is still written. Each case
        /// raises exactly one message.
        /// </summary>
        [Theory]
        [InlineData("2 Dependents", "", "You must enter a Box Offset when you are retrieving for more than 1\n  dependent", false)]
        [InlineData("1 Dependent", "10", "Box Offset will be ignored while retrieving for 1 dependent", true)]
        [InlineData("2 Dependents", "1x", "\"1x\" is not a valid Box Offset value", false)]
        public void TheBoxOffsetIsCheckedAgainstTheNumberOfDependents(string count, string offset, string message, bool retrieved)
        {
            using (var d = new FormDriver())
            {
                InsertDependents(d, count, offset);
                d.Click("retrieveButton");
                Assert.Contains(message, Assert.Single(d.Messages));
                Assert.Equal(retrieved ? Dep(1, 0) : "", Code(d).Text);
            }
        }

        [Fact]
        public void RetrievingAnEmptySelectionListIsAnError()
        {
            using (var d = new FormDriver())
            {
                // With nothing selected, retrieve reports a single error and leaves the code box
                // empty.
                d.Click("retrieveButton");
                Assert.Contains("Unexpected null/empty returned from", Assert.Single(d.Messages));
                Assert.Equal("", Code(d).Text);
            }
        }

        [Fact]
        public void RetrievedCodeGoesInAtTheCaretReplacingTheSelection()
        {
            using (var d = new FormDriver())
            {
                var code = Code(d);
                Build(d, "First Name");
                // Selecting (2,1) in "a\nb\nc" covers the "b", so the retrieved block with its
                // trailing blank line takes its place and the "\nc" that follows it is kept.
                code.Text = "a\nb\nc";
                code.Select(2, 1);
                d.Click("retrieveButton");
                Assert.Equal("a\n" + Set + "'box1_1', individual.first_name);\n\n\nc", code.Text);
            }
        }
    }
}
