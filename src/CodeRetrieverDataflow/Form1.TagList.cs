/*
 * Responds to a pick in the tag list of a profile-building form by rebuilding the field mnemonic
 * as "PREFIX|TAG" and using it to choose which arrays fill the sub-tag, combined sub-tag,
 * manipulation and condition lists. The EQU sub-profiles (General, Successor, Predecessor, State
 * List) fold the chosen tag into the prefix and swap the tag list itself. Their "<RETURN>" entries
 * restore the parent list and hand the collected dfObjectList to a per-sub-profile field. The
 * dependents and officers tags use tagListLocked, where a pick in the tag list sets a count
 * instead of starting a new tag. Because mnemonic persists between calls, each pick depends on the
 * prefix the previous one left behind.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CodeRetrieverDataflow
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Methods


		/// <summary>
		/// Runs on every selection change, including those caused when the form clears or refills
		/// tagList; all of its work depends on the shared mnemonic and tagListLocked fields.
		/// </summary>
		private void tagList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, for example right after tagList.Items
			// is cleared; the handler then does nothing, so refilling the list below cannot
			// trigger a bogus tag lookup.
			if (tagList.SelectedIndex != -1)
			{
				// Upper-casing makes the "<RETURN>" checks and the case labels independent of the
				// casing of the list text.
				profileTag = ((String)tagList.SelectedItem).ToUpper();
				Match m;
				// Stays empty unless the nested-profile regex below matches; only the count
				// branches read it back.
				string origMnemonic = "";

				// In locked mode the pick is a count entry, not a new tag, so the option lists are
				// kept and the mnemonic is not rebuilt.
				if (!tagListLocked)
				{
					subTagList.Items.Clear();
					subTagCombList.Items.Clear();
					manipList.Items.Clear();
					condList.Items.Clear();
					// Keeps everything before the first '|' and appends the new tag: "IND|SPOUSE"
					// with tag "BUSINESS" becomes "IND|BUSINESS", "IND|" also becomes
					// "IND|BUSINESS", and a mnemonic with no '|' such as "IND" becomes
					// "IND|BUSINESS".
					mnemonic = string.Format("{0}|{1}", ((mnemonic.IndexOf("|") > -1) ? mnemonic.Substring(0, mnemonic.IndexOf("|")) : mnemonic), profileTag);
				}
				// for all the nested mnemonic profiles, strip off their current tag
				// before adding new profiles
				// example: IND|DEPENDENTS|BIRTH COUNTRY would become IND|DEPENDENTS when selected
				m = Regex.Match(mnemonic, @"^(IND\|DEPENDENTS|EQU SUCCESSOR\|OFFICERS|EQU PREDECESSOR\|OFFICERS)");
				// The regex is anchored only at the start, so any longer nested path with one of
				// these three heads is cut down to the head for the switch.
				if (m.Success)
				{
					// The full path is saved so the count branches can put it back after the
					// switch has matched on the shortened form.
					origMnemonic = mnemonic;
					mnemonic = m.Groups[1].ToString();
				}
				else
				{
					// Normalizes any two-letter state code to "##" so one case label serves every
					// state: "EQU STATE LIST|CA" becomes "EQU STATE LIST|##". The regex has no end
					// anchor, so a longer suffix that starts with two capital letters also
					// matches, and "<RETURN>" does not match because it starts with '<'.
					m = Regex.Match(mnemonic, @"^(EQU STATE LIST\|)[A-Z]{2}");
					if (m.Success)
						mnemonic = m.Groups[1].ToString() + "##";
				}

				// A mnemonic with no matching case falls through silently; in unlocked mode the
				// option lists stay empty because they were just cleared.
				switch (mnemonic)
				{
					//************************
					//INDIVIDUAL PROFILE
					//************************

					case "IND|INDIVIDUAL":
						// Each list case copies its array in order, so the sub-tag list shows the
						// entries in the order the array holds them.
						foreach (string i in indivIndArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|SPOUSE":
						foreach (string i in indivIndArray)
						{
							subTagList.Items.Add(i);
						}
						// Spouse is one of only two individual tags that also fill the condition
						// list.
						foreach (string i in spouseCondArray)
						{
							condList.Items.Add(i);
						}
						break;

					case "IND|INDIVIDUAL+SPOUSE":
						foreach (string i in indivIndSpArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|BUSINESS":
						foreach (string i in indivBusArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|BUSINESS/INDIVIDUAL":
						foreach (string i in indivBusIndArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|BUSINESS/INDIVIDUAL+SPOUSE":
						foreach (string i in indivBusIndSpArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|SOLE PROPRIETOR":
						foreach (string i in indivSoleArray)
						{
							subTagList.Items.Add(i);
						}
						foreach (string i in soleCondArray)
						{
							condList.Items.Add(i);
						}
						break;
					// The dependents tag works in two steps: an unlocked pick enters the common
					// block, and picks made while locked either set the count or leave the block.
					case "IND|DEPENDENTS":
						if (tagListLocked)
						{
							// "<RETURN>" leaves the block: common-block processing is closed, the
							// individual mnemonic list and profile are shown again, and the prefix
							// is reset.
							if (profileTag == "<RETURN>")
							{
								LeavingCommonBlockProcessing(mnemonic);
								DisplayMnemonicList("individual");
								SetupProfile(null, profileLabel, tagList, subTagList, subTagCombList,
								             manipList, condList, formBoxListBox, indivProfileArray);
								// Resetting to "IND|" means the next unlocked pick rebuilds as
								// "IND|TAG".
								mnemonic = "IND|";
							}
							else
							{
								// The selected position is taken as the count, so index 0 gives 1
								// dependent and index 3 gives 4.
								numDependents = tagList.SelectedIndex + 1;
								// Restores the full nested path that the regex step shortened, so
								// the next locked pick still starts from the dependents path.
								mnemonic = origMnemonic;
							}
						}
						else
						{
							// First pick of the tag, made with tagListLocked clear: the block is
							// entered and the dependents mnemonic list is displayed.
							EnteringCommonBlockProcessing(mnemonic);
							DisplayMnemonicList("indivDep");
						}
						break;

					case "IND|FILING STATUS":
						foreach (string i in indivFileStatusArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "IND|DIRECT DEPOSIT":
						foreach (string i in indivDirectDepositArray)
						{
							subTagList.Items.Add(i);
						}
						break;


					//************************
					//ENTITY PROFILE
					//************************

					case "ENT|GENERAL":
						foreach (string i in entGenArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "ENT|CONTACT":
						foreach (string i in entConArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "ENT|GENERAL+CONTACT":
						foreach (string i in entGenConArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "ENT|AGENT":
						foreach (string i in entAgentArray)
						{
							subTagList.Items.Add(i);
						}
						break;


					//************************
					//EQU GENERAL PROFILE
					//************************
					case "EQU|GENERAL":
						// Folds the sub-profile into the prefix, "EQU|GENERAL" becoming "EQU
						// GENERAL|". The mnemonic line at the top keeps everything before the
						// first '|', so later tags join this new prefix and match the "EQU
						// GENERAL|..." cases.
						mnemonic = mnemonic.Replace('|', ' ') + "|";
						// Appends to the existing label text, so the suffix stacks on whatever the
						// label already shows.
						profileLabel.Text += " - General";
						tssLabelStatus.Text = profileLabel.Text;
						// The tag list now holds the General sub-profile tags. If clearing it
						// raises this handler again, the -1 check at the top makes that call do
						// nothing.
						tagList.Items.Clear();
						foreach (string i in equGenArray)
	                  {
	                      tagList.Items.Add(i);
	                  }
						DisplayMnemonicList("equGen");
						break;

					case "EQU GENERAL|<RETURN>":
						// Leaving General restores the top-level EQU tags and sets the prefix back
						// to "EQU|", so later picks match the "EQU|..." cases again.
						tagList.Items.Clear();
						foreach (string i in equProfileArray)
						{
							tagList.Items.Add(i);
						}
						mnemonic = "EQU|";
						profileLabel.Text = string.Format("{0} Profile", profile);
						tssLabelStatus.Text = profileLabel.Text;
						// The current dfObjectList is stored as the General list before the
						// renumber and mnemonic list boxes are cleared and dfObject is dropped.
						equGenMnemonicList = dfObjectList;
						renumList.Items.Clear();
						mnemonicListBox.Items.Clear();
						dfObject = null;
						break;

					case "EQU GENERAL|TAX ACCOUNTS REQUIRED":
						foreach (string i in equGenTaxAcctsReqArray)
	                  {
	                      subTagList.Items.Add(i);
	                  }
						break;

					case "EQU GENERAL|REASON FOR APPLICATION":
						foreach (string i in equReasonAppArray)
	                  {
	                      subTagList.Items.Add(i);
	                  }
						break;

					//************************
					//EQU SCCESSOR PROFILE
					//************************
					case "EQU|SUCCESSOR":
						// Same fold as General: "EQU|SUCCESSOR" becomes "EQU SUCCESSOR|", so later
						// tags match the "EQU SUCCESSOR|..." cases.
						mnemonic = mnemonic.Replace('|', ' ') + "|";
						profileLabel.Text = profileLabel.Text + " - Successor";
						tssLabelStatus.Text = profileLabel.Text;
						tagList.Items.Clear();
	                  foreach (string i in equSuccArray)
	                  {
	                      tagList.Items.Add(i);
	                  }
						DisplayMnemonicList("equSucc");
						break;

					case "EQU SUCCESSOR|<RETURN>":
						tagList.Items.Clear();
						foreach (string i in equProfileArray)
	                  {
	                      tagList.Items.Add(i);
	                  }
						mnemonic = "EQU|";
						profileLabel.Text = string.Format("{0} Profile", profile);
						tssLabelStatus.Text = profileLabel.Text;
						// Hands the collected list to the successor field before the display lists
						// are cleared.
						equSuccMnemonicList = dfObjectList;
						renumList.Items.Clear();
						mnemonicListBox.Items.Clear();
						dfObject = null;
						break;
						
					// Predecessor and successor share these name entries, so one array serves both
					// prefixes.
					case "EQU PREDECESSOR|NAME":
					case "EQU SUCCESSOR|NAME":
						foreach (string i in equSuccPredNameArray)
                  {
                      subTagList.Items.Add(i);
                  }
						break;

					case "EQU SUCCESSOR|ADDRESS":
						foreach (string i in equSuccAddrNameArray)
	                  {
	                      subTagList.Items.Add(i);
	                  }
						break;
						
					case "EQU SUCCESSOR|NAME+ADDRESS":
						foreach (string i in equSuccNameAddressArray)
	                  {
	                      subTagList.Items.Add(i);
	                  }
						break;

					case "EQU PREDECESSOR|FEIN":
					case "EQU SUCCESSOR|FEIN":
						// FEIN options go to the combined sub-tag list, not the plain sub-tag
						// list.
						foreach (string i in feinArray)
						{
							subTagCombList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|PAYROLL/TAX CONTACT":
						foreach (string i in equSuccConArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|ENTITY TYPE":
						foreach (string i in equSuccEntTypeArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|DATE OF TRANSACTION":
					case "EQU SUCCESSOR|DATE STARTED":
					case "EQU SUCCESSOR|FIRST DAY OF EMPLOYMENT":
					case "EQU SUCCESSOR|FIRST PAYROLL DATE":
					case "EQU SUCCESSOR|20TH WEEK EMPLOYMENT DATE OF 1 OR MORE":
					case "EQU SUCCESSOR|FISCAL YEAR END DATE":
						// All of these date tags, from both sub-profiles, offer only date
						// manipulations and fill no sub-tags.
						foreach (string i in dateManipArray)
						{
							manipList.Items.Add(i);
						}
						break;
					
					case "EQU SUCCESSOR|DATE STARTED+STATE OF INCORPORATION":
						foreach (string i in dateStartedStateOfIncArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|ACCOUNTING METHOD":
						foreach (string i in equSuccAccMethodArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY":
						foreach (string i in equSuccNatBusActArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|501 (C)(3) EXEMPT":
					case "EQU PREDECESSOR|OPERATING AT TIME OF PURCHASE":
					case "EQU PREDECESSOR|EMPLOYMENT AGENCY":
					case "EQU SUCCESSOR|BREAK IN EMPLOYMENT":
						// These tags from both sub-profiles offer the same yes/no checkbox
						// entries.
						foreach (string i in yesNoChkBoxArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|SUBJECT TO FUTA":
						foreach (string i in equSuccFutaArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|PAYROLL SERVICE PROVIDER":
						foreach (string i in equSuccPaySvcProvArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|BANK ACCOUNT INFORMATION":
						foreach (string i in equSuccBankAccInfoArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|EMPLOYMENT IN OTHER STATES":
						foreach (string i in equSuccEmpOthStArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|TOTAL PAYROLL DATE OF $ OR MORE":
						foreach (string i in equSuccTotPayArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|PARENT":
					case "EQU SUCCESSOR|PARENT":
						foreach (string i in equSuccPredParentArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU SUCCESSOR|OFFICERS":

						// Follows the same locked two-step pattern as dependents, with the
						// successor profile and officer count.
						if (tagListLocked)
						{
							if (profileTag == "<RETURN>")
							{
								LeavingCommonBlockProcessing(mnemonic);
								DisplayMnemonicList("equSucc");
								SetupProfile(null, profileLabel, tagList, subTagList, subTagCombList,
								             manipList, condList, formBoxListBox, equSuccArray);
								// Returns to the successor prefix rather than "EQU|", because
								// officers are nested inside the successor sub-profile.
								mnemonic = "EQU SUCCESSOR|";
							}
							else
							{
								// Same position-to-count rule: index 0 gives 1 officer.
								numEquSuccOfficers = tagList.SelectedIndex + 1;
								mnemonic = origMnemonic;
							}
						}
						else
						{
							EnteringCommonBlockProcessing(mnemonic);
							DisplayMnemonicList("equSuccOff");
						}
						break;
					
					//************************
					//EQU PREDECESSOR PROFILE
					//************************
					case "EQU|PREDECESSOR":
						// Folds to "EQU PREDECESSOR|" so the predecessor cases below can match.
						mnemonic = mnemonic.Replace('|', ' ') + "|";
						profileLabel.Text = profileLabel.Text + " - Predecessor";
						tssLabelStatus.Text = profileLabel.Text;
						tagList.Items.Clear();
						foreach (string i in equPredArray)
	                  {
	                      tagList.Items.Add(i);
	                  }
						DisplayMnemonicList("equPred");
						break;

					case "EQU PREDECESSOR|<RETURN>":
						tagList.Items.Clear();
						foreach (string i in equProfileArray)
						{
							tagList.Items.Add(i);
						}

						mnemonic = "EQU|";
						profileLabel.Text = string.Format("{0} Profile", profile);
						tssLabelStatus.Text = profileLabel.Text;
						// Hands the collected list to the predecessor field before the display
						// lists are cleared.
						equPredMnemonicList = dfObjectList;
						renumList.Items.Clear();
						mnemonicListBox.Items.Clear();
						dfObject = null;
						break;

					case "EQU PREDECESSOR|CORPORATE ADDRESS":
						// Corporate address goes to the combined sub-tag list from addressArray.
						foreach (string i in addressArray)
						{
							subTagCombList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|CONTACT":
						foreach (string i in equPredConArray)
	                  {
	                      subTagList.Items.Add(i);
	                  }
						break;

					case "EQU PREDECESSOR|OFFICERS":
						// The predecessor officers use the same lock pattern; leaving returns to
						// "EQU PREDECESSOR|" and shows the predecessor profile again.
						if (tagListLocked)
						{
							if (profileTag == "<RETURN>")
							{
								LeavingCommonBlockProcessing(mnemonic);
								DisplayMnemonicList("equPred");
								SetupProfile(null, profileLabel, tagList, subTagList, subTagCombList,
								             manipList, condList, formBoxListBox, equPredArray);
								mnemonic = "EQU PREDECESSOR|";
							}
							else
							{
								// The officer count is the selected position plus one, kept in its
								// own predecessor field.
								numEquPredOfficers = tagList.SelectedIndex + 1;
								mnemonic = origMnemonic;
							}
						}
						else
						{
							EnteringCommonBlockProcessing(mnemonic);
							DisplayMnemonicList("equPredOff");
						}
						break;
					
					case "EQU PREDECESSOR|TRANSACTION TYPE":
						foreach (string i in equPredTranTypeArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|ALL/PART EMPLOYMENT IN EACH STATE":
						foreach (string i in equPredAllPartArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|COMMONLY OWNED":
						foreach (string i in equPredCommOwnedArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED":
						foreach (string i in equPredAssTranAcqArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						

					case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES":
						foreach (string i in equPredContRptWagesArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						
						
					//************************
					//EQU STATE LIST PROFILE
					//************************
					case "EQU|STATE LIST":
						// After the fold, state codes picked from equStateArray become "EQU STATE
						// LIST|XX" and are turned into "##" by the normalization step before the
						// switch.
						mnemonic = mnemonic.Replace('|', ' ') + "|";
						profileLabel.Text = profileLabel.Text + " - State List";
						tssLabelStatus.Text = profileLabel.Text;
						tagList.Items.Clear();
						foreach (string i in equStateArray)
						{
							tagList.Items.Add(i);
						}
						DisplayMnemonicList("equState");
						break;

					case "EQU STATE LIST|<RETURN>":
						tagList.Items.Clear();
						foreach (string i in equProfileArray)
						{
							tagList.Items.Add(i);
						}

						mnemonic = "EQU|";
						profileLabel.Text = string.Format("{0} Profile", profile);
						tssLabelStatus.Text = profileLabel.Text;
						// Hands the collected list to the state-list field before the display
						// lists are cleared.
						equStateMnemonicList = dfObjectList;
						renumList.Items.Clear();
						mnemonicListBox.Items.Clear();
						dfObject = null;
						break;

					// Reached only through the "##" normalization; every state code gets the same
					// sub-tag array.
					case "EQU STATE LIST|##":
						foreach (string i in equStateSubTagArray)
						{
							subTagList.Items.Add(i);
						}
						break;
					case "EQU PREDECESSOR|PHONE":
					case "EQU SUCCESSOR|PHONE":
						// Phone tags from both sub-profiles fill the manipulation list, not the
						// sub-tag lists.
						foreach (string i in phoneManipArray)
						{
							manipList.Items.Add(i);
						}
						break;
						
					//************************
					//FIDUCIARY PROFILE
					//************************
					case "FID|FIDUCIARY":
						// Each fiduciary tag maps to exactly one array in the sub-tag list.
						foreach (string i in fidFidArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						
					case "FID|ESTATE/TRUST":
						foreach (string i in fidEsTrArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						
					case "FID|DECEDENT/DONOR":
						foreach (string i in fidDecDnArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						
					case "FID|ESTATE/TRUST+DECEDENT/DONOR":
						foreach (string i in fidEsTrDecDnArray)
						{
							subTagList.Items.Add(i);
						}
						break;
						
						
					//************************
					//PREPARER PROFILE
					//************************
					case "PRE|NAME":
						// Preparer tags use three target lists: name and ID combinations fill
						// sub-tags, address and phone fill the combined list, and self-employed
						// fills manipulations.
						foreach (string i in preNameArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|ADDRESS":
						// Preparer address reads addrArray into the combined list.
						foreach (string i in addrArray)
						{
							subTagCombList.Items.Add(i);
						}
						break;

					case "PRE|NAME+ADDRESS":
						foreach (string i in preNameAddressArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|SELF EMPLOYED":
						// The bare self-employed tag offers only manipulations; its combinations
						// with name fill the sub-tag list.
						foreach (string i in preSempManipArray)
						{
							manipList.Items.Add(i);
						}
						break;

					case "PRE|SELF EMPLOYED+NAME":
						foreach (string i in preSempNameArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|SELF EMPLOYED+NAME+ADDRESS":
						foreach (string i in preSempNameAddrArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|ID NUMBER":
						foreach (string i in preIdArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|NAME+ID NUMBER":
						foreach (string i in preNameIdArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|PHONE":
						// Phone and phone+fax fill the combined list, while name+phone fills the
						// plain sub-tag list.
						foreach (string i in prePhoneCombArray)
						{
							subTagCombList.Items.Add(i);
						}
						break;

					case "PRE|NAME+PHONE":
						foreach (string i in preNamePhoneArray)
						{
							subTagList.Items.Add(i);
						}
						break;

					case "PRE|PHONE+FAX":
						foreach (string i in prePhoneFaxCombArray)
						{
							subTagCombList.Items.Add(i);
						}
						break;
				}
			}
		}
		
		

		#endregion Methods
	}
}
