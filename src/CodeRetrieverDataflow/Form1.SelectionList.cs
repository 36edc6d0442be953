/*
 * Implements the form's handlers for composing a mnemonic, renumbering and truncating its boxes,
 * placing it in the mnemonic grid, and inserting generated code into the retriever output. The
 * mnemonic field is built in stages: a sub-tag choice replaces whatever follows the first "::" and
 * refills the manipulation list, and a manipulation choice then replaces whatever follows ":::".
 * The dfObject field carries one dataflow between handlers. The global renumbering button loads
 * it, the modify and truncation buttons edit its NewBoxNum and BoxWidth lists and redraw
 * renumList, and the insert button formats it into a grid line, syncs dfObjectList through
 * SynchDfObjList and then sets it to null. The Above/Over/Below buttons store the insert mode as
 * their back colors, which the insert handler reads.
 */
using CodeRetrieverDataflow.Properties;

namespace CodeRetrieverDataflow
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Ionic.Zip;

    public partial class Form1 : Form
    {
        //  SubTag combination box, on an item selected
        private void subTagCombList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the combo box has no selection, and the handler then leaves
            // both the mnemonic and the manipulation list alone.
            if (subTagCombList.SelectedIndex != -1)
            {
                // Uppercasing lets the comparisons against upper-case literals below and the
                // upper-case regex patterns work however the item is spelled in the box.
                var selItem = ((string)subTagCombList.SelectedItem).ToUpper();
                // The manipulation list is cleared for "<NONE>" too, so a matching branch below
                // does not add its items again after the old ones.
                this.manipList.Items.Clear();

                // assign the value selected to the mnemonic
                if (selItem != "<NONE>")
                {
                    // Keeps only the text before the first "::" and appends the new sub-tag, so an
                    // earlier sub-tag and any ":::" manipulation suffix are both dropped. For
                    // example, "IND|INDIVIDUAL:ADDRESS::CITY:::X" with "zip" chosen becomes
                    // "IND|INDIVIDUAL:ADDRESS::ZIP". When "<NONE>" is chosen the mnemonic keeps
                    // its current sub-tag, and the list below is picked from it.
                    this.mnemonic = string.Format("{0}::{1}",
                        this.mnemonic.IndexOf("::") > -1 ? this.mnemonic.Substring(0, this.mnemonic.IndexOf("::")) : this.mnemonic,
                        selItem);
                }

                // individual|spouse|business>address::zip - zip manipulation list
                if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"IND\|(INDIVIDUAL|SPOUSE|BUSINESS):ADDRESS::ZIP"))
                {
                    // The patterns are unanchored and tested in order, so the first one found
                    // anywhere in the mnemonic decides the list. Patterns that end in "::" or
                    // require ":SSN" directly after the group are what keep, for example, "FEIN::"
                    // apart from "FEIN / SSN".
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // individual>phone, individual/business>phone - phone manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"IND\|(INDIVIDUAL|SPOUSE|BUSINESS\/INDIVIDUAL|SOLE PROPRIETOR):PHONE::"))
                {
                    // The pattern requires "::" after PHONE, so this list is offered only once a
                    // sub-tag is part of the mnemonic.
                    foreach (var item in phoneManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // individual|spouse|dependents>ssn - ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"IND\|(INDIVIDUAL|SPOUSE|DEPENDENTS):SSN"))
                {
                    // For the "SSN IN 3 BOXES" sub-tag nothing is added, and the list, cleared
                    // above, stays empty. The same pattern of one excluded whole-value sub-tag
                    // repeats in the FEIN and combined-ID branches below.
                    if (selItem != "SSN IN 3 BOXES")
                    {
                        foreach (var item in ssnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // business>fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"IND\|BUSINESS:FEIN"))
                {
                    // "IND\|BUSINESS:FEIN" has no terminator, so this branch is taken for any
                    // mnemonic containing that text that no earlier pattern caught.
                    if (selItem != "FEIN IN 2 BOXES")
                    {
                        foreach (var item in feinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // business/sole_proprietor>fein_ssn - fein/ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"IND\|SOLE PROPRIETOR:FEIN \/ SSN"))
                {
                    // The separate-boxes sub-tag offers no manipulations. Any other sub-tag of the
                    // combined FEIN / SSN field gets the combined list.
                    if (selItem != "SEPARATE BOXES: FEIN IN 2 BOXES ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in feinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // entity|agent>address::zip - zip manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"ENT\|(GENERAL|AGENT):ADDRESS::ZIP"))
                {
                    // Entity general and agent addresses share the ZIP list used for individuals.
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // entity|general>fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"ENT\|GENERAL:FEIN"))
                {
                    // "FEIN IN 2 BOXES" is the only entity FEIN sub-tag left without
                    // manipulations.
                    if (selItem != "FEIN IN 2 BOXES")
                    {
                        foreach (var item in feinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // entity|general+contact>phone - phone manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"ENT\|GENERAL\+CONTACT:PHONE"))
                {
                    // The literal "+" is escaped because the mnemonic text itself contains
                    // "GENERAL+CONTACT".
                    foreach (var item in phoneManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // equifax::successor>[address|payroll_service_provider|bank_account_information]:[corporate|mailing|address]::zip - zip manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU SUCCESSOR\|(ADDRESS|PAYROLL SERVICE PROVIDER|BANK ACCOUNT INFORMATION):(CORPORATE|MAILING|ADDRESS)::ZIP"))
                {
                    // The pattern covers every pairing of the three successor sections with the
                    // three address kinds, for example "EQU SUCCESSOR|BANK ACCOUNT
                    // INFORMATION:MAILING::ZIP".
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // equifax::[successor|predecessor]>[officers|contact|corporate ]:address::zip - zip manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU (SUCCESSOR|PREDECESSOR)\|(OFFICERS:|CONTACT:|CORPORATE )ADDRESS::ZIP"))
                {
                    // The third alternative is "CORPORATE " followed directly by "ADDRESS" with no
                    // colon, unlike the officers and contact alternatives.
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // equifax::[successor|predecessor]>officers:ssn - ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU (SUCCESSOR|PREDECESSOR)\|OFFICERS:SSN::"))
                {
                    // The trailing "::" right after SSN keeps "OFFICERS:SSN / FEIN::..." out of
                    // this branch, so that mnemonic falls through to the SSN / FEIN branch further
                    // down.
                    if (selItem != "SSN IN 3 BOXES")
                    {
                        foreach (var item in ssnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // equifax::[successor|predecessor]>[parent|officers|(no true child)]:fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU (SUCCESSOR|PREDECESSOR)\|(PARENT:FEIN|OFFICERS:FEIN|FEIN)"))
                {
                    // Each alternative must follow the "|" directly, so "EQU SUCCESSOR|FEIN::..."
                    // matches through the bare FEIN alternative. "EQU SUCCESSOR|ENTITY TYPE:..."
                    // does not match and reaches the disregarded-entity branch.
                    if (selItem != "FEIN IN 2 BOXES")
                    {
                        foreach (var item in feinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // equifax::successor>entity_type:disregarded_entity::([a-z_]+_)?fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU SUCCESSOR\|ENTITY TYPE:DISREGARDED ENTITY::(SINGLE MEMBER FEIN|TWO BOXES: CHECK \['X'\] A BOX; SINGLE MEMBER FEIN|TWO BOXES: SINGLE MEMBER NAME; SINGLE MEMBER FEIN|THREE BOXES: CHECK \['X'\] A BOX; SINGLE MEMBER NAME; SINGLE MEMBER FEIN)"))
                {
                    // All four disregarded-entity sub-tags listed in the pattern get the FEIN list
                    // with no exclusion. The brackets and quote around X are escaped as regex
                    // literals.
                    foreach (var item in feinManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // equifax::[successor|predecessor]>officers:ssn_fein - ssn/fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"EQU (SUCCESSOR|PREDECESSOR)\|OFFICERS:SSN \/ FEIN"))
                {
                    // Officers with a combined SSN / FEIN field use the same combined list as the
                    // sole proprietor case.
                    if (selItem != "SEPARATE BOXES: FEIN IN 2 BOXES ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in feinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // fiduciary|decedent_donor>address::zip - zip manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"FID\|(FIDUCIARY|DECEDENT\/DONOR):ADDRESS::ZIP"))
                {
                    // The slash in "DECEDENT/DONOR" is escaped, but it is matched as a plain
                    // character.
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // fiduciary|estate_trust|decedent_donor>ssn - ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"FID\|(FIDUCIARY|ESTATE\/TRUST|DECEDENT\/DONOR):SSN"))
                {
                    // ":SSN" must follow the section name directly, so "ESTATE/TRUST:FEIN / SSN"
                    // does not land here.
                    if (selItem != "SSN IN 3 BOXES")
                    {
                        foreach (var item in ssnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // fiduciary>estate_trust:fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"FID\|ESTATE\/TRUST:FEIN::"))
                {
                    // The "::" after FEIN separates the single FEIN field from "ESTATE/TRUST:FEIN
                    // / SSN", handled next.
                    if (selItem != "FEIN IN 2 BOXES")
                    {
                        foreach (var item in feinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // fiduciary>estate_trust:fein_ssn - fein/ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"FID\|ESTATE\/TRUST:FEIN \/ SSN"))
                {
                    // Excluding the separate-boxes sub-tag follows the same rule as the other
                    // combined-ID branches.
                    if (selItem != "SEPARATE BOXES: FEIN IN 2 BOXES ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in feinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>address::zip - zip manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ADDRESS::ZIP"))
                {
                    // Preparer addresses have no sub-section, so the pattern goes straight from
                    // "PRE|" to "ADDRESS::ZIP".
                    foreach (var item in zipManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }

                // preparer>id_number:fein - fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:FEIN::"))
                {
                    // The "::" keeps "ID NUMBER:FEIN / PTIN" and "ID NUMBER:FEIN / SSN" out of
                    // this branch.
                    if (selItem != "FEIN IN 2 BOXES")
                    {
                        foreach (var item in feinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number>[ssn|ptin] - ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:SSN"))
                {
                    // Only the SSN form of the preparer ID is matched by this pattern.
                    if (selItem != "SSN IN 3 BOXES")
                    {
                        foreach (var item in ssnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number:ptin_fein_ssn - ptin/fein/ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:PTIN \/ FEIN \/ SSN"))
                {
                    // This three-part pattern must come before the "PTIN / FEIN" branch: "PRE|ID
                    // NUMBER:PTIN / FEIN / SSN" also contains "PTIN / FEIN", and in the other
                    // order it would get the two-part list.
                    if (selItem != "SEPARATE BOXES: PTIN IN 1 BOX ELSE FEIN IN 2 BOXES ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in ptinFeinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number:ptin_fein - ptin/fein manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:PTIN \/ FEIN"))
                {
                    // Reached only for the two-part PTIN / FEIN field, because the three-part
                    // field was caught above.
                    if (selItem != "SEPARATE BOXES: PTIN IN 1 BOX ELSE FEIN IN 2 BOXES")
                    {
                        foreach (var item in ptinFeinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number:ptin_ssn - ptin/ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:PTIN \/ SSN"))
                {
                    // The combined PTIN / SSN field has its own list and its own excluded
                    // separate-boxes sub-tag.
                    if (selItem != "SEPARATE BOXES: PTIN IN 1 BOX ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in ptinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number:fein_ptin - fein/ptin manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:FEIN \/ PTIN"))
                {
                    // "FEIN / PTIN" and "PTIN / FEIN" are separate fields with separate lists, so
                    // the order of the two IDs in the mnemonic matters.
                    if (selItem != "SEPARATE BOXES: FEIN IN 2 BOXES ELSE PTIN IN 1 BOX")
                    {
                        foreach (var item in feinPtinManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>id_number:fein_ssn - fein/ssn manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|ID NUMBER:FEIN \/ SSN"))
                {
                    // Uses the same FEIN / SSN list and exclusion as the individual and fiduciary
                    // combined fields.
                    if (selItem != "SEPARATE BOXES: FEIN IN 2 BOXES ELSE SSN IN 3 BOXES")
                    {
                        foreach (var item in feinSsnManipArray)
                        {
                            this.manipList.Items.Add(item);
                        }
                    }
                }

                // preparer>phone - phone manipulation list
                else if (System.Text.RegularExpressions.Regex.IsMatch(this.mnemonic, @"PRE\|PHONE:"))
                {
                    // Any preparer phone mnemonic matches, whether or not a sub-tag follows.
                    foreach (var item in phoneManipArray)
                    {
                        this.manipList.Items.Add(item);
                    }
                }
            }
        }

        //  Manipulation list
        private void manipList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when the list selection is cleared, which also happens when the sub-tag
            // handler refills the list.
            if (manipList.SelectedIndex != -1)
            {
                var selItem = (string)manipList.SelectedItem;
                // The comparison is exact and case-sensitive, unlike the sub-tag handler, which
                // uppercases before comparing with "<NONE>".
                if (selItem == "<None>")
                {
                    // Removes the manipulation suffix. A mnemonic without ":::" is left unchanged.
                    if (this.mnemonic.IndexOf(":::") > -1)
                        this.mnemonic = this.mnemonic.Substring(0, this.mnemonic.IndexOf(":::"));
                }
                else
                {
                    // Replaces any earlier manipulation instead of stacking a second one. For
                    // example, "...::ZIP:::A" with "b" chosen becomes "...::ZIP:::B".
                    this.mnemonic = string.Format("{0}:::{1}",
                        this.mnemonic.IndexOf(":::") > -1 ? this.mnemonic.Substring(0, this.mnemonic.IndexOf(":::")) : this.mnemonic,
                        selItem.ToUpper());
                }
            }
        }

        //  Generate Global renumbering collection
        private void globalRenumButton_Click(object sender, EventArgs e)
        {
            string boxNum, boxWidth, boxDescr, listItem;
            // The number of selected grid entries picks the source of the dataflow to renumber:
            // the one selected entry, or the current mnemonic when nothing is selected.
            switch (this.mnemonicListBox.SelectedItems.Count)
            {
                case 1:
                    // Copies the selected grid entry from dfObjectList at the same index. BoxWidth
                    // and NewBoxNum are wrapped in new lists, so the modify and truncation
                    // handlers edit these copies and not the stored entry until the next insert.
                    this.dfObject = new DataFlow("")
                    {
                        Mnemonic = this.dfObjectList[this.mnemonicListBox.SelectedIndex].Mnemonic,
                        DataFlowCode = this.dfObjectList[this.mnemonicListBox.SelectedIndex].DataFlowCode,
                        BoxWidth = new List<string>(this.dfObjectList[this.mnemonicListBox.SelectedIndex].BoxWidth),
                        BoxNum = this.dfObjectList[this.mnemonicListBox.SelectedIndex].BoxNum,
                        NewBoxNum = new List<string>(this.dfObjectList[this.mnemonicListBox.SelectedIndex].NewBoxNum),
                        BoxDesc = this.dfObjectList[this.mnemonicListBox.SelectedIndex].BoxDesc
                    };
                    break;
                case 0:
                    // Without a mnemonic there is nothing to look up, so the current dfObject and
                    // renumList stay as they are.
                    if (this.mnemonic == null)
                        return;
                    // If the lookup fails, the previous dfObject, which may be a renumbering
                    // already on screen, is put back.
                    var saveObj = this.dfObject;
                    // The second argument is true only in JavaScript retriever mode.
                    this.dfObject = this.GetDataflowByMnemonic(mnemonic, retMode == retrieverMode.retrieveJS);
                    if (dfObject == null)
                        dfObject = saveObj;
                    break;
                default:
                    // Two or more selected entries are rejected with error 7 and nothing is
                    // loaded.
                    ProcessErrors("Error!", 7, null, null);
                    return;
            }

            // dfObject is still null here when the lookup failed and there was no earlier object.
            if (this.dfObject != null)
            {
                this.renumList.Items.Clear();
                // BoxNum, BoxWidth and BoxDesc are read at the same index, so the loop requires
                // them to have at least as many items as BoxNum.
                for (var i = 0; i < this.dfObject.BoxNum.Count; i++ )
                {
                    var num = this.dfObject.BoxNum[i];
                    // The short form joins the first three characters with the text after the last
                    // underscore: "ABC_12_7" gives "ABC7". With no underscore, LastIndexOf gives
                    // -1, so the whole number is appended: "ABCD" gives "ABCABCD". This view
                    // starts from BoxNum, while the later redraws show only the last segment of
                    // NewBoxNum.
                    if (shortBoxNumCheckBox.Checked)
                        boxNum = num.Substring(0,3) + num.Substring(num.LastIndexOf('_') + 1);
                    else
                        boxNum = this.dfObject.BoxNum[i];
                    boxWidth = this.dfObject.BoxWidth[i];
                    boxDescr = this.dfObject.BoxDesc[i];
                    // Pads the number to 10 columns and the width to 11, then adds the description
                    // and a tab. For example, "ABC7" gets 6 spaces. A value longer than the column
                    // gets no padding, so later columns shift.
                    listItem = string.Format("{0}{1}{2}{3}{4}\t",
                                             boxNum, new string(' ', boxNum.Length > 10 ? 0 : 10 - boxNum.Length),
                                             boxWidth, new string(' ', boxWidth.Length > 11 ? 0 : 11 - boxWidth.Length),
                                             boxDescr);
                    renumList.Items.Add(listItem);
                }
                // Selecting the first row lets the modify and truncation buttons, which all
                // require a renumList selection, act at once. Enabling the panel unlocks them.
                this.renumList.SetSelected(0, true);
                this.renumTruncPanel.Enabled = true;
            }
        }
    

        //  Button to update global block renumbering
        private void renumModifyButton_Click(object sender, EventArgs e)
        {
            string boxNum, boxWidth, boxDescr, listItem;
            List<int> selIndcs = new List<int>();

            // With no row selected, the button does nothing.
            if (this.renumList.SelectedIndex != -1)
            {
                // The nth selected form box goes to the nth selected renumbering row, so the two
                // selection counts must match, or error 6 is reported and nothing changes.
                if (this.formBoxListBox.SelectedIndices.Count == this.renumList.SelectedIndices.Count)
                {
                    for (var ndx = 0; ndx < this.formBoxListBox.SelectedIndices.Count; ndx++)
                    {
                        // For example, with rows 2 and 5 selected and form boxes 0 and 3 selected,
                        // NewBoxNum[2] takes box 0's text and NewBoxNum[5] takes box 3's text.
                        this.dfObject.NewBoxNum[this.renumList.SelectedIndices[ndx]] = this.formBoxListBox.Items[this.formBoxListBox.SelectedIndices[ndx]].ToString();
                        // The indices are saved because clearing the items below also drops the
                        // selection.
                        selIndcs.Add(this.renumList.SelectedIndices[ndx]);
                    }
                    this.renumList.Items.Clear();
                    // The redraw shows NewBoxNum, so the new numbers appear. In short form only
                    // the text after the last underscore is shown.
                    for (var i = 0; i < this.dfObject.NewBoxNum.Count; i++)
                    {
                        var num = this.dfObject.NewBoxNum[i];
                        if (shortBoxNumCheckBox.Checked)
                            boxNum = num.Substring(num.LastIndexOf('_') + 1);
                        else
                            boxNum = this.dfObject.NewBoxNum[i];
                        boxWidth = this.dfObject.BoxWidth[i];
                        boxDescr = this.dfObject.BoxDesc[i];
                        listItem = string.Format("{0}{1}{2}{3}{4}\t",
                                                 boxNum, new string(' ', boxNum.Length > 10 ? 0 : 10 - boxNum.Length),
                                                 boxWidth, new string(' ', boxWidth.Length > 11 ? 0 : 11 - boxWidth.Length),
                                                 boxDescr);
                        renumList.Items.Add(listItem);
                    }
                    // Restores the rows selected before the redraw, so further edits apply to the
                    // same boxes.
                    for (var ndx = 0; ndx < selIndcs.Count; ndx++)
                    {
                        this.renumList.SetSelected(selIndcs[ndx], true);
                    }
                }
                else
                {
                    // Error 6 is the mismatch between the form-box and renumbering selections.
                    ProcessErrors("Error!", 6, null, null);
                }
            }
        }

        //  Clear global block renumbering
        private void renumClearButton_Click(object sender, EventArgs e)
        {
            // Runs only when a renumbering is on screen, and then discards it entirely.
            if (this.renumList.Items.Count > 0)
            {
                this.renumList.Items.Clear();
                // With dfObject null, the next renumbering or insert looks the dataflow up again
                // from the mnemonic.
                this.dfObject = null;
                this.manTruncEntry.Clear();
                this.renumTruncPanel.Enabled = false;
                this.retrieveText.Focus();
            }
        }

        // Truncation - add button
        private void truncAddButton_Click(object sender, EventArgs e)
        {
            // A width of 0 means no usable manual width, which selects the form-box branch below.
            var width = 0;
            string boxNum, boxWidth, boxDescr, listItem;
            var selIndcs = new List<int>();

            if (this.renumList.SelectedIndex != -1)
            {
                // The selection is saved before any list changes, so it can be restored after the
                // redraw.
                for (var ndx = 0; ndx < this.renumList.SelectedIndices.Count; ndx++)
                {
                    selIndcs.Add(this.renumList.SelectedIndices[ndx]);
                }
                if (this.manTruncEntry.Text.Length > 0)
                {
                    // Only one to three digits are accepted. "12" passes and parses to 12, "1234"
                    // or "1a" raises error 13 and returns with the entry focused. "0" passes but
                    // parses to 0, so the form-box branch is used.
                    if (Regex.IsMatch(this.manTruncEntry.Text, @"^\d{1,3}$"))
                    {
                        int.TryParse(manTruncEntry.Text, out width);
                    }
                    else
                    {
                        ProcessErrors("Error!", 13, manTruncEntry.Text, "Truncate");
                        manTruncEntry.Select();
                        return;
                    }
                }
                if (width > 0)
                {
                    for (var ndx = 0; ndx < this.renumList.SelectedIndices.Count; ndx++)
                    {
                        // The typed text is stored as it is, not the parsed number, so "007" is
                        // kept as "007". The insert handler later parses it back to 7.
                        this.dfObject.BoxWidth[this.renumList.SelectedIndices[ndx]] = manTruncEntry.Text;
                    }
                    // The entry is emptied so the next click falls back to form-box widths unless
                    // a new value is typed.
                    this.manTruncEntry.Text = "";
                    this.manTruncEntry.Select();
                }
                else
                {
                    // Without a manual width, each selected row takes the Width of the paired
                    // selected form box, in selection order. formBoxList is indexed in step with
                    // formBoxListBox items.
                    if (this.formBoxListBox.SelectedIndices.Count == this.renumList.SelectedIndices.Count)
                    {
                        for (var ndx = 0; ndx < this.formBoxListBox.SelectedIndices.Count; ndx++)
                        {
                            this.dfObject.BoxWidth[this.renumList.SelectedIndices[ndx]] = this.formBoxList[this.formBoxListBox.SelectedIndices[ndx]].Width;
                        }
                    }
                    else
                    {
                        ProcessErrors("Error!", 6, null, null);
                        return;
                    }
                }
                // The rows are redrawn from NewBoxNum, so earlier renumbering stays visible
                // alongside the new widths.
                this.renumList.Items.Clear();
                for (var i = 0; i < this.dfObject.NewBoxNum.Count; i++)
                {
                    var num = this.dfObject.NewBoxNum[i];
                    if (shortBoxNumCheckBox.Checked)
                    {
                        boxNum = num.Substring(num.LastIndexOf('_') + 1);
                    }
                    else
                        boxNum = this.dfObject.NewBoxNum[i];
                    boxWidth = this.dfObject.BoxWidth[i];
                    boxDescr = this.dfObject.BoxDesc[i];
                    listItem = string.Format("{0}{1}{2}{3}{4}\t",
                                             boxNum, new string(' ', boxNum.Length > 10 ? 0 : 10 - boxNum.Length),
                                             boxWidth, new string(' ', boxWidth.Length > 11 ? 0 : 11 - boxWidth.Length),
                                             boxDescr);
                    renumList.Items.Add(listItem);
                }
                // Restores the selection saved before the redraw.
                for (var ndx = 0; ndx < selIndcs.Count; ndx++)
                {
                    this.renumList.SetSelected(selIndcs[ndx], true);
                }
            }
        }

        // Truncation - delete button
        private void truncDelButton_Click(object sender, EventArgs e)
        {
            string boxNum, boxWidth, boxDescr, listItem;
            var selIndcs = new List<int>();

            if (this.renumList.SelectedIndex != -1)
            {
                for (var ndx = 0; ndx < this.renumList.SelectedIndices.Count; ndx++)
                {
                    // An empty width parses to 0 in the insert handler, so the box is written with
                    // no bracketed width.
                    this.dfObject.BoxWidth[this.renumList.SelectedIndices[ndx]] = "";
                    selIndcs.Add(this.renumList.SelectedIndices[ndx]);
                }
                // The redraw uses the same short form as the other renumbering handlers: the text
                // after the last underscore.
                this.renumList.Items.Clear();
                for (var i = 0; i < this.dfObject.NewBoxNum.Count; i++)
                {
                    var num = this.dfObject.NewBoxNum[i];
                    if (shortBoxNumCheckBox.Checked)
                        boxNum = num.Substring(num.LastIndexOf('_') + 1);
                    else
                        boxNum = this.dfObject.NewBoxNum[i];
                    boxWidth = this.dfObject.BoxWidth[i];
                    boxDescr = this.dfObject.BoxDesc[i];
                    listItem = string.Format("{0}{1}{2}{3}{4}\t",
                                             boxNum, new string(' ', boxNum.Length > 10 ? 0 : 10 - boxNum.Length),
                                             boxWidth, new string(' ', boxWidth.Length > 11 ? 0 : 11 - boxWidth.Length),
                                             boxDescr);
                    renumList.Items.Add(listItem);
                }
                // Restores the selection, so the same rows stay ready for another truncation.
                for (var ndx = 0; ndx < selIndcs.Count; ndx++)
                {
                    this.renumList.SetSelected(selIndcs[ndx], true);
                }
            }
        }

        //---------------------------------------------------------------
        //-- Mnemonic inserts
        //---------------------------------------------------------------

        //  Insert Above |Below|Over the current mnemonic
        private void insertMnemonicButton_Click(object sender, EventArgs e)
        {
            // Set when the insert is made relative to a selection, so the selection is cleared
            // after success.
            bool doClear = false;
            var errorNbr = 0;
            var position = 0;      // 0 = no selection, 20 = contiguous selection; +1 if the mnemonic is already listed
            int width;
            string listItem, boxNum, boxWidthFmtd;
            var mnemArr = new List<string>();

            // A null dfObject means no renumbering is pending, so the dataflow comes straight from
            // the mnemonic. If there is none, or the lookup fails, nothing is inserted.
            if (this.dfObject == null)
            {
                // run mnemonic validation
                if (mnemonic == null)
                    return;
                this.dfObject = this.GetDataflowByMnemonic(mnemonic, retMode == retrieverMode.retrieveJS);
                if (this.dfObject == null)
                    return;
            }

            // set position...
            if (this.mnemonicListBox.SelectedIndices.Count > 0)
            {
                // The selection must be one unbroken block, taking the first and last selected
                // indices as its ends. For example, with 2, 3 and 5 selected, index 4 is missing,
                // so error 3 is reported.
                for (var ndx = this.mnemonicListBox.SelectedIndices[0]; ndx <= this.mnemonicListBox.SelectedIndices[this.mnemonicListBox.SelectedIndices.Count - 1]; ndx++)
                {
                    if (!this.mnemonicListBox.SelectedIndices.Contains(ndx))
                    {
                        ProcessErrors("Error!", 3, null, null);
                        // A failed insert keeps dfObject only while a renumbering is still shown
                        // in renumList.
                        if (this.renumList.Items.Count == 0) this.dfObject = null;
                        return;
                    }
                }
                position = 20;
                doClear = true;
            }

            // repaint the grid box (due to RTL toggle)...
            this.mnemonicListBox.RightToLeft = RightToLeft.Yes;
            this.mnemonicListBox.RightToLeft = RightToLeft.No;

            // whether grid box contains a mnemonic duplicated in list...
            for (var ndx = 0; ndx < this.mnemonicListBox.Items.Count; ndx++)
            {
                // Each grid line has the form "boxes || MNEMONIC", because the builder below ends
                // the box text with a space before "|| ". Element [1] of the split is therefore
                // the mnemonic.
                mnemArr.Add(this.mnemonicListBox.Items[ndx].ToString().Split(new[] { " || " }, StringSplitOptions.None)[1]);
            }
            // An exact match anywhere in the grid adds 1, giving position 1 with no selection or
            // 21 with a selection.
            if (mnemArr.Contains(dfObject.Mnemonic))
            {
                position++;
            }

            // build the list item...
            listItem = "";
            for (var ndx = 0; ndx < this.dfObject.NewBoxNum.Count; ndx++)
            {
                boxNum = this.dfObject.NewBoxNum[ndx];
                // A width that is empty or not numeric parses to 0 and is left out. For example,
                // numbers ["X_1","X_2"] with widths ["5",""] give "X_1[5] X_2 ", and then "X_1[5]
                // X_2 || MNEM".
                int.TryParse(this.dfObject.BoxWidth[ndx], out width);
                boxWidthFmtd = (width > 0) ? string.Format("[{0}]", width) : "";
                listItem += string.Format("{0}{1} ", boxNum, boxWidthFmtd);
            }
            listItem = string.Format("{0}|| {1}", listItem, this.dfObject.Mnemonic);

            // insert mnemonic and validate...
            if (this.insertAboveMnemonicButton.BackColor == SystemColors.Info)
            {
                // Above mode: 0 inserts at the top, and 20 inserts before the first selected
                // entry. Positions 1 and 21 match "^2?1$" and report error 2, so a duplicate is
                // never added above.
                switch (position)
                {
                    case 0:
                        this.mnemonicListBox.Items.Insert(0, listItem);
                        break;
                    case 20:
                        this.mnemonicListBox.Items.Insert(this.mnemonicListBox.SelectedIndices[0], listItem);
                        break;
                    default:
                        if (Regex.IsMatch(position.ToString(), @"^2?1$"))
                        {
                            errorNbr = 2;
                        }
                        break;
                }
            }
            else if (this.insertOverMnemonicButton.BackColor == SystemColors.Info)
            {
                // Over mode: 20 replaces the selected block with the new line and selects it.
                // Removal runs from the last selected index to the first so that the remaining
                // indices still point at the right items.
                switch (position)
                {
                    case 20:
                        var selIndex = this.mnemonicListBox.SelectedIndices[0];
                        for (var ndx = this.mnemonicListBox.SelectedIndices.Count - 1; ndx >= 0; ndx--)
                        {
                            this.mnemonicListBox.Items.RemoveAt(this.mnemonicListBox.SelectedIndices[ndx]);
                        }
                        this.mnemonicListBox.Items.Insert(selIndex, listItem);
                        this.mnemonicListBox.SetSelected(selIndex, true);
                        break;
                    // A duplicate may replace only itself. The selected block is contiguous, so a
                    // range check on the first match of the mnemonic decides. For example, with 4
                    // to 6 selected, a duplicate at 5 is replaced and a duplicate at 8 gives error
                    // 2.
                    case 21:
                        if (Enumerable.Range(this.mnemonicListBox.SelectedIndices[0], this.mnemonicListBox.SelectedIndices.Count).Contains(mnemArr.IndexOf(this.dfObject.Mnemonic)))
                        {
                            selIndex = this.mnemonicListBox.SelectedIndices[0];
                            for (var ndx = this.mnemonicListBox.SelectedIndices.Count - 1; ndx >= 0; ndx--)
                            {
                                this.mnemonicListBox.Items.RemoveAt(this.mnemonicListBox.SelectedIndices[ndx]);
                            }
                            this.mnemonicListBox.Items.Insert(selIndex, listItem);
                            this.mnemonicListBox.SetSelected(selIndex, true);
                        }
                        else
                        {
                            errorNbr = 2;
                        }
                        break;
                    default:
                        // With nothing selected, Over replaces the whole grid with the single new
                        // line, even when the mnemonic was already listed.
                        if (Regex.IsMatch(position.ToString(), @"^[01]$"))
                        {
                            this.mnemonicListBox.Items.Clear();
                            this.mnemonicListBox.Items.Add(listItem);
                        }
                        break;
                }
            }
            else if (this.insertBelowMnemonicButton.BackColor == SystemColors.Info)
            {
                // Below mode: 0 appends to the end, and 20 inserts right after the last selected
                // entry. Duplicates are refused as in Above mode.
                switch (position)
                {
                    case 0:
                        this.mnemonicListBox.Items.Add(listItem);
                        break;
                    case 20:
                        this.mnemonicListBox.Items.Insert(this.mnemonicListBox.SelectedIndices[this.mnemonicListBox.SelectedIndices.Count - 1] + 1, listItem);
                        break;
                    default:
                        if (Regex.IsMatch(position.ToString(), @"^2?1$"))
                        {
                            errorNbr = 2;
                        }
                        break;
                }
            }

            // Any nonzero error number skips the sync, so the grid and dfObjectList keep their
            // earlier contents.
            if (errorNbr > 0)
            {
                // unset position on error...
                ProcessErrors("Error!", errorNbr, this.dfObject.Mnemonic, null);
                if (this.renumList.Items.Count == 0) this.dfObject = null;
            }
            else
            {
                // sync database and grid box...
                this.dfObjectList = SynchDfObjList(this.dfObject, this.mnemonicListBox, this.dfObjectList, true);
                // Clearing dfObject means the next insert starts again from a mnemonic lookup.
                this.dfObject = null;

                // clear global block renumbering on successful insert...
                if (this.renumList.Items.Count > 0)
                {
                    this.renumList.Items.Clear();
                    this.manTruncEntry.Clear();
                    this.renumTruncPanel.Enabled = false;
                    this.retrieveText.Select();
                }

                // deselect mnemonics on successful mnemonic insert...
                if (doClear)
                {
                    this.mnemonicListBox.ClearSelected();
                }
                // Scrolls so the last grid line is at the top of the view.
                this.mnemonicListBox.TopIndex = this.mnemonicListBox.Items.Count - 1;
            }
        }

        //  Insert Options
        private void insertAboveMnemonicButton_Click(object sender, EventArgs e)
        {
            // The back color is the stored mode: the chosen button gets SystemColors.Info and the
            // other two turn LightGray. The insert handler tests these colors.
            if (this.insertAboveMnemonicButton.BackColor != SystemColors.Info)
            {
                this.insertAboveMnemonicButton.BackColor = SystemColors.Info;
                this.insertOverMnemonicButton.BackColor = Color.LightGray;
                this.insertBelowMnemonicButton.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Same exchange of colors as the Above button, here making Over the active mode.
        /// </summary>
        private void insertOverMnemonicButton_Click(object sender, EventArgs e)
        {
            if (this.insertOverMnemonicButton.BackColor != SystemColors.Info)
            {
                this.insertOverMnemonicButton.BackColor = SystemColors.Info;
                this.insertAboveMnemonicButton.BackColor = Color.LightGray;
                this.insertBelowMnemonicButton.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Same exchange of colors, here making Below the active mode.
        /// </summary>
        private void insertBelowMnemonicButton_Click(object sender, EventArgs e)
        {
            if (this.insertBelowMnemonicButton.BackColor != SystemColors.Info)
            {
                this.insertBelowMnemonicButton.BackColor = SystemColors.Info;
                this.insertAboveMnemonicButton.BackColor = Color.LightGray;
                this.insertOverMnemonicButton.BackColor = Color.LightGray;
            }
        }

        //  Edit Options
        private void selectAllMnemonicButton_Click(object sender, EventArgs e)
        {
            // Selecting every item makes the next Delete clear the whole grid.
            for (var ndx = 0; ndx < this.mnemonicListBox.Items.Count; ndx++)
            {
                this.mnemonicListBox.SetSelected(ndx, true);
            }
        }

        //  Delete mnemonic (with / without renumbering)
        private void deleteMnemonicButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, or with everything selected, the whole grid is cleared, so
            // Delete with no selection empties it.
            if (this.mnemonicListBox.SelectedIndices.Count == 0 || this.mnemonicListBox.SelectedIndices.Count == this.mnemonicListBox.Items.Count)
            {
                this.mnemonicListBox.Items.Clear();
            }
            else
            {
                // Removes from the last selected index to the first, so earlier indices stay
                // valid.
                for (var ndx = this.mnemonicListBox.SelectedIndices.Count - 1; ndx >= 0; ndx--)
                {
                    this.mnemonicListBox.Items.RemoveAt(this.mnemonicListBox.SelectedIndices[ndx]);
                }
            }
            // The sync runs with false after a delete, passing the current dfObject, which may be
            // null.
            this.dfObjectList = SynchDfObjList(this.dfObject, this.mnemonicListBox, this.dfObjectList, false);
        }

        private void resetMnemonicButton_Click(object sender, EventArgs e)
        {
            this.mnemonicListBox.ClearSelected();
        }

        //---------------------------------------------------------------
        //-- Retriever
        //---------------------------------------------------------------
        private void retrieveButton_Click(object sender, EventArgs e)
        {
            // Both retriever modes call the same RetrieveDataflow. Any other mode value does
            // nothing.
            switch (this.retMode)
            {
                case retrieverMode.retrieveJS:
                    this.RetrieveDataflow();
                    break;
                case retrieverMode.retrieveRuby:
                    this.RetrieveDataflow();
                    break;
            }
        }

        //---------------------------------------------------------------
        //-- Retrieve Code
        //---------------------------------------------------------------
        private void generateGlobalsButton_Click(object sender, EventArgs e)
        {
            // In Ruby mode this inserts a globals header. In any other mode it only switches the
            // button caption between ON and OFF.
            if (retMode == retrieverMode.retrieveRuby)
            {
                // Sets Ruby's $, and $\ globals, followed by a blank line.
                const string globalsRuby = "$,=\"\\x02\"\n$\\=\"\\x03\\n\"\n\n";
                // The pattern allows any whitespace around the two assignments, so a header that
                // was reformatted is still found.
                const string matchGlobalsRuby = @"\s*\$,=""\\x02""\s*\$\\=""\\x03\\n""\s*";

                var globalsRbRx = System.Text.RegularExpressions.Regex.Match(this.retrieveText.Text, matchGlobalsRuby);
                if (globalsRbRx.Success)
                {
                    // Error 18 reports that the header is already in the output, and nothing is
                    // inserted.
                    ProcessErrors("Error!", 18, "$,=\"\\x02\"\n  $\\=\"\\x03\\n\"\n\n", null);
                    this.retrieveText.Focus();
                }
                else
                {
                    // The selection is read after focusing, then restored shifted by the header
                    // length. For example, a caret at 10 moves to 10 plus the header's length.
                    this.retrieveText.Focus();
                    var selStrt = this.retrieveText.SelectionStart;
                    var selLen = this.retrieveText.SelectionLength;

                    this.retrieveText.SelectionStart = 0;
                    this.retrieveText.SelectionLength = 0;
                    this.retrieveText.SelectedText = globalsRuby;
                    this.retrieveText.SelectionStart = selStrt + globalsRuby.Length;
                    this.retrieveText.SelectionLength = selLen;
                }
            }
            else
            {
                // The caption itself is the toggled state.
                if (this.generateGlobalsButton.Text == "Gen Variables: OFF")
                    this.generateGlobalsButton.Text = "Gen Variables: ON";
                else
                    this.generateGlobalsButton.Text = "Gen Variables: OFF";
            }
        }

        //---------------------------------------------------------------
        //-- Profile utilities
        //---------------------------------------------------------------
        private void generateProfileButton_Click(object sender, EventArgs e)
        {
            // Error 0 is reported when no profile is set, and the output still gets focus at the
            // end.
            if (string.IsNullOrEmpty(this.profile)) { ProcessErrors("Error!", 0, null, null); }
            else
            {
                int selStrt, selLen;
                string prflCode;
                if (this.retMode == retrieverMode.retrieveJS)
                {
                    // In JavaScript mode the statement comes from GetJSSpecialCode with the
                    // uppercased profile. In Ruby mode it is built directly: profile "Entity"
                    // gives "entity = Entity.new\n".
                    prflCode = GetJSSpecialCode(this.profile.ToUpper());
                }
                else
                    prflCode = string.Format("{0} = {1}.new\n", profile.ToLower(), profile);

                // An empty statement inserts nothing.
                if (!String.IsNullOrEmpty(prflCode))
                {
                    // remove all whitespace (addresses formatting) and cross-check if the newly generated profile statement exists in current dataflow...
                    var curDf = System.Text.RegularExpressions.Regex.Replace(this.retrieveText.Text, @"\s+", "");
                    var newPrf = System.Text.RegularExpressions.Regex.Replace(prflCode, @"\s+", "");
                    // Error 17 is reported when the statement, without whitespace, already appears
                    // anywhere in the output without whitespace.
                    if (curDf.Contains(newPrf))
                    {
                        ProcessErrors("Error!", 17, profile, prflCode);
                        this.retrieveText.Focus();
                        return;
                    }

                    // The selection is saved before the insertion moves it.
                    selStrt = this.retrieveText.SelectionStart;
                    selLen = this.retrieveText.SelectionLength;

                    if (this.retMode == retrieverMode.retrieveJS)
                    {
                        // insert profile at the top of the current output...
                        this.retrieveText.SelectionStart = 0;
                        this.retrieveText.SelectionLength = 0;
                        // Output that starts with a word character gets an extra newline after the
                        // profile, unless it already opens with a profile variable declaration.
                        if (Regex.IsMatch(this.retrieveText.Text, @"^\s*\w"))
                        {
                            // insert extra line feed to format the existing contents of the retriever output for aesthectic reasons...
                            if (!Regex.IsMatch(this.retrieveText.Text, @"^\s*(var|let)\s+(entity|individual|preparer|fiduciary|equifax)\s+=\s+"))
                            {
                                prflCode = prflCode + "\n";
                            }
                        }
                        else if (this.retrieveText.Text.Length == 0)
                        {
                            // insert extra line feed to format the new profile for aesthectic reasons...
                            prflCode = prflCode + "\n";
                        }
                        // Replaces the empty selection at position 0, which inserts the profile at
                        // the top of the output.
                        this.retrieveText.SelectedText = prflCode;
                        // The caret, now just after the inserted text, gives the inserted length as
                        // the control counts it. The selection length is restored unchanged.
                        this.retrieveText.SelectionStart = selStrt + this.retrieveText.SelectionStart;
                        this.retrieveText.SelectionLength = selLen;
                    }
                    else if (this.retMode == retrieverMode.retrieveRuby)
                    {
                        // Ruby mode inserts after the end of the current selection, so selected
                        // text is kept and not replaced.
                        this.retrieveText.SelectionStart = this.retrieveText.SelectionStart + this.retrieveText.SelectionLength;
                        this.retrieveText.SelectionLength = 0;
                        this.retrieveText.SelectedText = prflCode;
                        // A nonempty selection keeps its original start, because the text went in
                        // after it. A bare caret moves to just past the inserted statement.
                        this.retrieveText.SelectionStart = selLen > 0 ? selStrt : selStrt + prflCode.Length;
                        this.retrieveText.SelectionLength = selLen;
                    }
                }
            }
            // Focus returns to the output in every case, including after error 0.
            this.retrieveText.Focus();
        }

        // delete whole retrieve output or selected text
        private void deleteDataflowButton_Click(object sender, EventArgs e)
        {
            // Deletes only the selected text if there is any, and otherwise clears the whole
            // output.
            if (this.retrieveText.SelectedText.Length > 0)
                this.retrieveText.SelectedText = "";
            else
                this.retrieveText.Clear();
            this.retrieveText.Focus();
        }
    }
}
