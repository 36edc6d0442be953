/*
 * Checks the profile menu items and the four lists of tags, sub-tags, combinations and
 * manipulations. Each pick updates the mnemonic field, which the tests read by reflection, and,
 * where the pick calls for it, the label and the condition list. The Equifax Officers group with
 * its <RETURN> item is traced step by step. So is a state code that the mnemonic shows as ## but
 * the inserted entry keeps.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void EachProfileMenuItemGivesItsLabelAndTagList()
        {
            using (var d = new FormDriver())
            {
                // Each pair is a profile's menu name and the first entry of its tag list.
                var firstTags = new[]
                {
                    new[] { "Individual", "Individual" }, new[] { "Entity", "General" },
                    new[] { "Fiduciary", "Fiduciary" }, new[] { "Preparer", "Name" }, new[] { "Equifax", "General" }
                };
                foreach (var profile in firstTags)
                {
                    d.Click(profile[0].ToLower() + "ToolStripMenuItem");
                    Assert.Equal(profile[0] + " Profile", d.Get<Label>("profileLabel").Text);
                    Assert.Equal(profile[1], d.ListItems("tagList")[0]);
                }
                // After the loop Equifax is the current profile, so the full tag list and the
                // mnemonic are Equifax's.
                Assert.Equal(new[] { "General", "Successor", "Predecessor", "State List" }, d.ListItems("tagList"));
                Assert.Equal("EQU|", d.Get<string>("mnemonic"));
            }
        }

        [Fact]
        public void TheFourListsBuildTheMnemonicAndTheSpouseConditions()
        {
            using (var d = new FormDriver())
            {
                d.Build("Individual", "Spouse", "Address", "Zip", "First 5 Digits");
                // The parts are upper-cased and joined with one more colon at each level: the tag
                // after |, the sub-tag after :, the combination after :: and the manipulation
                // after :::.
                Assert.Equal("IND|SPOUSE:ADDRESS::ZIP:::FIRST 5 DIGITS", d.Get<string>("mnemonic"));
                Assert.Equal(new[] { "Have Married Filing Joint", "Have Married Filing Separate", "Have Married Filing Joint or Separate" },
                             d.ListItems("condList"));

                // <None> takes the manipulation off again, and another sub-tag replaces the old one.
                d.Pick("manipList", "<None>");
                Assert.Equal("IND|SPOUSE:ADDRESS::ZIP", d.Get<string>("mnemonic"));
                d.Pick("subTagList", "SSN");
                d.Pick("subTagCombList", "SSN in 3 Boxes");
                Assert.Equal("IND|SPOUSE:SSN::SSN IN 3 BOXES", d.Get<string>("mnemonic"));
                // The SSN in 3 Boxes combination offers no manipulations.
                Assert.Empty(d.ListItems("manipList"));
            }
        }

        [Fact]
        public void TheOfficersGroupOpensWithItsCountsAndReturnLeavesIt()
        {
            using (var d = new FormDriver())
            {
                d.Build("Equifax", "Successor");
                d.Pick("tagList", "Officers");
                // Entering the group adds the tag to the label, replaces the tag list with counts
                // that start at 1 Officer and end with <RETURN>, and enables the box offset panel.
                Assert.Equal("Equifax Profile - Successor", d.Get<Label>("profileLabel").Text);
                Assert.Equal("1 Officer", d.ListItems("tagList")[0]);
                Assert.Equal("<RETURN>", d.ListItems("tagList").Last());
                Assert.Contains("SSN / FEIN", d.ListItems("subTagList"));
                Assert.True(d.Get<Panel>("boxOffsetPanel").Enabled);

                d.Pick("tagList", "3 Officers");
                // The picked count is stored as 3, while the mnemonic names OFFICERS without it.
                Assert.Equal(3, (int)d.Get<object>("numEquSuccOfficers"));
                d.Pick("subTagList", "SSN");
                Assert.Equal("EQU SUCCESSOR|OFFICERS:SSN", d.Get<string>("mnemonic"));

                // The first <RETURN> leaves the group but keeps Successor in the mnemonic.
                d.Pick("tagList", "<RETURN>");
                Assert.False(d.Get<Panel>("boxOffsetPanel").Enabled);
                Assert.Equal("EQU SUCCESSOR|", d.Get<string>("mnemonic"));
                Assert.Contains("Officers", d.ListItems("tagList"));

                // Opening the group again selects the count it was left with.
                d.Pick("tagList", "Officers");
                Assert.Equal("3 Officers", d.Get<ListBox>("tagList").SelectedItem);

                // One <RETURN> leaves the Officers group again and the next leaves Successor,
                // bringing back the bare Equifax label and mnemonic.
                d.Pick("tagList", "<RETURN>");
                d.Pick("tagList", "<RETURN>");
                Assert.Equal("Equifax Profile", d.Get<Label>("profileLabel").Text);
                Assert.Equal("EQU|", d.Get<string>("mnemonic"));
            }
        }

        [Fact]
        public void AStateCodeFoldsToHashesAndComesBackInTheInsertedEntry()
        {
            using (var d = new FormDriver())
            {
                d.Build("Equifax", "State List");
                d.Pick("tagList", "NY");
                d.Pick("subTagList", "Account Numbers");
                d.Pick("subTagCombList", "Unemployment Account Number");
                Assert.Equal("EQU STATE LIST|##:ACCOUNT NUMBERS::UNEMPLOYMENT ACCOUNT NUMBER", d.Get<string>("mnemonic"));

                // Insert adds one Selection List row and one DataFlow object, and both carry NY
                // again. The code names equifax.NY_ followed by the combination, lower-cased with
                // underscores.
                d.Click("insertMnemonicButton");
                Assert.Equal(new[] { "box6_1 || EQU STATE LIST|NY:ACCOUNT NUMBERS::UNEMPLOYMENT ACCOUNT NUMBER" },
                             d.ListItems("mnemonicListBox"));
                Assert.Contains("equifax.NY_unemployment_account_number", d.Get<System.Collections.Generic.List<DataFlow>>("dfObjectList")[0].DataFlowCode);
            }
        }
    }
}
