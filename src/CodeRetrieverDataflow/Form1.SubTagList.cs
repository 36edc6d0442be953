/*
 * Responds to a change of selection in subTagList by rebuilding the composite key held in the
 * shared mnemonic field and then filling either subTagCombList or manipList from one of the form's
 * string-array fields. The key is the part of mnemonic before its first colon, then a colon, then
 * the upper-cased text of the chosen item, so mnemonic must already hold a category prefix such as
 * "IND|SPOUSE" when this runs. A switch maps each exact key to one array. Some keys offer
 * combination choices in subTagCombList, while others go straight to manipulation choices in
 * manipList. Both lists are emptied first, so a key with no case leaves them blank.
 */
using System;
using System.Windows.Forms;
using Ionic.Zip;
using System.Xml.Linq;

namespace CodeRetrieverDataflow
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on each selection change of subTagList. It both reads and overwrites the mnemonic
        /// field, so after it runs mnemonic holds the full category-plus-sub-tag key built here
        /// rather than the bare prefix it started with.
        /// </summary>
        private void subTagList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no item is selected. In that case the method does nothing:
            // mnemonic keeps its old value and subTagCombList and manipList keep whatever they
            // were showing, because the clearing below is inside this check.
            if (this.subTagList.SelectedIndex != -1)
            {
                // Upper-casing lets the key match the all-caps case labels whatever the casing of
                // the list item, so "Name+Address" becomes "NAME+ADDRESS". ToUpper uses the
                // current culture. The index check above means SelectedItem is not null here.
                string selectedMnemonic = this.subTagList.SelectedItem.ToString().ToUpper();
                // Both target lists are emptied before any case runs, so each selection replaces
                // the previous choices instead of appending to them. A key that matches no case
                // therefore leaves both lists empty rather than showing stale entries from the
                // previous sub-tag.
                subTagCombList.Items.Clear();
                manipList.Items.Clear();
                // Keeps only the text before the first colon of the old key and appends the new
                // sub-tag, so repeated selections swap the sub-tag instead of stacking them.
                // Example: mnemonic "IND|INDIVIDUAL:SSN" with item "Name" gives
                // "IND|INDIVIDUAL:NAME", and mnemonic "IND|SPOUSE" with no colon is used whole,
                // giving "IND|SPOUSE:NAME". A null mnemonic throws NullReferenceException at
                // IndexOf.
                mnemonic = String.Format("{0}:{1}", mnemonic.IndexOf(":") > -1 ? mnemonic.Substring(0, mnemonic.IndexOf(":")) : mnemonic, selectedMnemonic);
                // The switch compares the whole key ordinally and case-sensitively, so every
                // character of prefix and sub-tag, including spaces, slashes, brackets and
                // punctuation, must equal a label. There is no default branch. Many labels share
                // one array, so changing a shared array changes the choices for every key that
                // lists it.
                switch (mnemonic)
                {
                    // Individual and spouse names share one combination array. The prefix matters
                    // only for reaching this case, so both show identical choices in
                    // subTagCombList.
                    case "IND|INDIVIDUAL:NAME":
                    case "IND|SPOUSE:NAME":
                        // Each loop copies the array's strings into the list in array order. A
                        // string repeated in the array appears twice in the list, and a null array
                        // field would throw NullReferenceException before anything is added.
                        foreach (string indName in indivIndNameArray)
                            subTagCombList.Items.Add(indName);
                        break;
                    // Addresses for individual and spouse both draw on indivIndAddressArray, which
                    // is a different field from addressArray and addrArray used further down.
                    case "IND|INDIVIDUAL:ADDRESS":
                    case "IND|SPOUSE:ADDRESS":
                        foreach (string indAddress in indivIndAddressArray)
                            subTagCombList.Items.Add(indAddress);
                        break;
                    // Name+address, phone, name+phone and phone+fax below each pair the individual
                    // and spouse labels on one array, following the same pattern as the name case.
                    case "IND|INDIVIDUAL:NAME+ADDRESS":
                    case "IND|SPOUSE:NAME+ADDRESS":
                        foreach (string indNameAddress in indivIndNameAddressArray)
                            subTagCombList.Items.Add(indNameAddress);
                        break;
                    case "IND|INDIVIDUAL:PHONE":
                    case "IND|SPOUSE:PHONE":
                        foreach (string indPhone in indivIndPhoneArray)
                            subTagCombList.Items.Add(indPhone);
                        break;
                    case "IND|INDIVIDUAL:NAME+PHONE":
                    case "IND|SPOUSE:NAME+PHONE":
                        foreach (string indNamePhone in indivIndNamePhoneArray)
                            subTagCombList.Items.Add(indNamePhone);
                        break;
                    case "IND|INDIVIDUAL:PHONE+FAX":
                    case "IND|SPOUSE:PHONE+FAX":
                        foreach (string indPhoneFax in indivIndPhoneFaxArray)
                            subTagCombList.Items.Add(indPhoneFax);
                        break;
                    // Only the primary individual's SSN uses indSsnArray. Spouse and dependents
                    // fall to the shared ssnArray in the next case, so their choices can differ
                    // from the individual's.
                    case "IND|INDIVIDUAL:SSN":
                        foreach (string manip in indSsnArray)
                            subTagCombList.Items.Add(manip);
                        break;
                    // ssnArray is also used for the EQU officer SSN keys, the FID SSN keys and PRE
                    // ID NUMBER:SSN, so its contents affect all of those sections.
                    case "IND|SPOUSE:SSN":
                    case "IND|DEPENDENTS:SSN":
                        foreach (string ssnTag in ssnArray)
                            subTagCombList.Items.Add(ssnTag);
                        break;
                    // Blind and 65+ have no combination step. Their choices go straight into
                    // manipList, and subTagCombList stays empty after the clear above.
                    case "IND|INDIVIDUAL:BLIND":
                    case "IND|SPOUSE:BLIND":
                        foreach (string blindMan in blindManipArray)
                            manipList.Items.Add(blindMan);
                        break;
                    case "IND|INDIVIDUAL:65+":
                    case "IND|SPOUSE:65+":
                        foreach (string age65Man in sixtyFivePlusManipArray)
                            manipList.Items.Add(age65Man);
                        break;
                    // The combined individual-and-spouse keys need the category part of mnemonic
                    // to be exactly "IND|INDIVIDUAL+SPOUSE". The plain individual or spouse
                    // prefixes do not reach these cases.
                    case "IND|INDIVIDUAL+SPOUSE:NAME":
                        foreach (string indSpouseCombos in indivIndSpNameArray)
                            subTagCombList.Items.Add(indSpouseCombos);
                        break;
                    case "IND|INDIVIDUAL+SPOUSE:SSN":
                        foreach (string indSpouseSsnCombos in indivIndSpSsnArray)
                            subTagCombList.Items.Add(indSpouseSsnCombos);
                        break;
                    // Business address reuses addressArray, the same array as ENT|GENERAL:ADDRESS
                    // and the EQU successor and predecessor contact addresses. addrArray, used for
                    // agents, officers and FID addresses, is a separate field.
                    case "IND|BUSINESS:ADDRESS":
                        foreach (string businessCombos in addressArray)
                            subTagCombList.Items.Add(businessCombos);
                        break;
                    case "IND|BUSINESS:NAME+ADDRESS":
                        foreach (string businessNameAddressCombos in indivBusNameAddressArray)
                            subTagCombList.Items.Add(businessNameAddressCombos);
                        break;
                    // Business phone goes to manipList through phoneManipArray. Sole proprietor
                    // phone below instead fills subTagCombList from indivSolePhoneArray, so the
                    // two phone sub-tags take different paths.
                    case "IND|BUSINESS:PHONE":
                        foreach (string businessPhoneMan in phoneManipArray)
                            manipList.Items.Add(businessPhoneMan);
                        break;
                    case "IND|BUSINESS:FEIN":
                        foreach (string businessFeinCombos in feinArray)
                            subTagCombList.Items.Add(businessFeinCombos);
                        break;
                    // These prefixes contain a slash, "BUSINESS/INDIVIDUAL", and the second also
                    // contains "+SPOUSE". The category part of mnemonic must carry them exactly
                    // for either case to match.
                    case "IND|BUSINESS/INDIVIDUAL:PHONE":
                        foreach (string businessIndPhoneCombos in indivBusIndPhoneArray)
                            subTagCombList.Items.Add(businessIndPhoneCombos);
                        break;
                    case "IND|BUSINESS/INDIVIDUAL+SPOUSE:NAME":
                        foreach (string businessIndSpouseCombos in indivBusIndSpNameArray)
                            subTagCombList.Items.Add(businessIndSpouseCombos);
                        break;
                    // Each sole proprietor sub-tag has its own array and fills subTagCombList,
                    // including phone, unlike the business and entity phone keys.
                    case "IND|SOLE PROPRIETOR:NAME":
                        foreach (string soleNameCombos in indivSoleNameArray)
                            subTagCombList.Items.Add(soleNameCombos);
                        break;
                    case "IND|SOLE PROPRIETOR:ADDRESS":
                        foreach (string soleAddressCombos in indivSoleAddressArray)
                            subTagCombList.Items.Add(soleAddressCombos);
                        break;
                    case "IND|SOLE PROPRIETOR:PHONE":
                        foreach (string solePhoneMan in indivSolePhoneArray)
                            subTagCombList.Items.Add(solePhoneMan);
                        break;
                    case "IND|SOLE PROPRIETOR:NAME+PHONE":
                        foreach (string soleNamePhoneCombos in indivSoleNamePhoneArray)
                            subTagCombList.Items.Add(soleNamePhoneCombos);
                        break;
                    case "IND|SOLE PROPRIETOR:PHONE+FAX":
                        foreach (string solePhoneFaxCombos in indivSolePhoneFaxArray)
                            subTagCombList.Items.Add(solePhoneFaxCombos);
                        break;
                    // The label has spaces around the slash, "FEIN / SSN", so the list item must
                    // include those spaces to match. feinSsnArray is also used by the EQU officer
                    // SSN / FEIN keys, FID ESTATE/TRUST:FEIN / SSN and PRE ID NUMBER:FEIN / SSN.
                    case "IND|SOLE PROPRIETOR:FEIN / SSN":
                        foreach (string soleFeinSsnCombos in feinSsnArray)
                            subTagCombList.Items.Add(soleFeinSsnCombos);
                        break;
                    // Dependent names use their own array. Dependent dates of birth, in the next
                    // case, go to manipList through dateManipArray.
                    case "IND|DEPENDENTS:NAME":
                        foreach (string indDepName in indivDepNameArray)
                            subTagCombList.Items.Add(indDepName);
                        break;
                    // dateManipArray is the common date array. It also serves entity date started,
                    // the EQU wage and officer dates, and the FID dates, so changing it alters
                    // every date sub-tag.
                    case "IND|DEPENDENTS:DOB":
                        foreach (string indDepDob in dateManipArray)
                            manipList.Items.Add(indDepDob);
                        break;
                    // Each filing status sub-tag goes directly to manipList with its own array,
                    // and none of them fills subTagCombList. The six labels differ only after the
                    // colon, so the prefix must be "IND|FILING STATUS".
                    case "IND|FILING STATUS:SINGLE":
                        foreach (string singleMan in singleManipArray)
                            manipList.Items.Add(singleMan);
                        break;
                    case "IND|FILING STATUS:MARRIED FILING JOINT":
                        foreach (string jointMan in jointManipArray)
                            manipList.Items.Add(jointMan);
                        break;
                    case "IND|FILING STATUS:MARRIED FILING SEPARATE":
                        foreach (string separateMan in separateManipArray)
                            manipList.Items.Add(separateMan);
                        break;
                    case "IND|FILING STATUS:MARRIED FILING JOINT OR SEPARATE":
                        foreach (string jointSepMan in jointSeparateManipArray)
                            manipList.Items.Add(jointSepMan);
                        break;
                    case "IND|FILING STATUS:HEAD OF HOUSEHOLD":
                        foreach (string hohMan in hohManipArray)
                            manipList.Items.Add(hohMan);
                        break;
                    case "IND|FILING STATUS:WIDOW(ER)":
                        foreach (string widowMan in widowManipArray)
                            manipList.Items.Add(widowMan);
                        break;
                    // Checking and savings direct deposit each have a separate manipulation array,
                    // and both go to manipList.
                    case "IND|DIRECT DEPOSIT:CHECKING ACCOUNT":
                        foreach (string checkMan in ddCkManipArray)
                            manipList.Items.Add(checkMan);
                        break;
                    case "IND|DIRECT DEPOSIT:SAVINGS ACCOUNT":
                        foreach (string saveMan in ddSvManipArray)
                            manipList.Items.Add(saveMan);
                        break;
                    // Entity keys start here. ENT|GENERAL:ADDRESS shares addressArray with the
                    // individual business address and the EQU successor addresses.
                    case "ENT|GENERAL:ADDRESS":
                        foreach (string entAddress in addressArray)
                            subTagCombList.Items.Add(entAddress);
                        break;
                    case "ENT|GENERAL:NAME+ADDRESS":
                        foreach (string entNameAddress in entGenNameAddressArray)
                            subTagCombList.Items.Add(entNameAddress);
                        break;
                    // Three ENT phone labels share phoneManipArray, the same array used for the
                    // IND business phone, the EQU phones and the FID phones, and all of them fill
                    // manipList.
                    case "ENT|GENERAL:PHONE":
                    case "ENT|CONTACT:PHONE":
                    case "ENT|AGENT:PHONE":
                        foreach (string entPhoneMan in phoneManipArray)
                            manipList.Items.Add(entPhoneMan);
                        break;
                    case "ENT|GENERAL:FEIN":
                        foreach (string entFein in entFeinArray)
                            subTagCombList.Items.Add(entFein);
                        break;
                    // Date started alone goes to manipList through dateManipArray. Combined with
                    // state of incorporation in the next case, it fills subTagCombList from its
                    // own array instead.
                    case "ENT|GENERAL:DATE STARTED":
                        foreach (string entDateStarted in dateManipArray)
                            manipList.Items.Add(entDateStarted);
                        break;
                    case "ENT|GENERAL:DATE STARTED+STATE OF INCORPORATION ":
                        foreach (string entDateStart in dateStartedStateOfIncArray)
                            subTagCombList.Items.Add(entDateStart);
                        break;
                    // GENERAL+CONTACT keys need that combined prefix, and each of the three fills
                    // subTagCombList from its own entGenCon array.
                    case "ENT|GENERAL+CONTACT:NAME":
                        foreach (string entConName in entGenConNameArray)
                            subTagCombList.Items.Add(entConName);
                        break;
                    case "ENT|GENERAL+CONTACT:PHONE":
                        foreach (string entConPhone in entGenConPhoneArray)
                            subTagCombList.Items.Add(entConPhone);
                        break;
                    case "ENT|GENERAL+CONTACT:NAME+PHONE":
                        foreach (string entConNamePhone in entGenConNamePhoneArray)
                            subTagCombList.Items.Add(entConNamePhone);
                        break;
                    // Agent name, name+address and name+phone use agent-specific arrays. Agent
                    // address uses the shared addrArray, and agent phone was handled with the
                    // other ENT phones above.
                    case "ENT|AGENT:NAME":
                        foreach (string agentName in entAgentNameArray)
                            subTagCombList.Items.Add(agentName);
                        break;
                    case "ENT|AGENT:ADDRESS":
                        foreach (string agentAddress in addrArray)
                            subTagCombList.Items.Add(agentAddress);
                        break;
                    case "ENT|AGENT:NAME+ADDRESS":
                        foreach (string agentNameAddress in entAgentNameAddressArray)
                            subTagCombList.Items.Add(agentNameAddress);
                        break;
                    case "ENT|AGENT:NAME+PHONE":
                        foreach (string agentPhone in entAgentNamePhoneArray)
                            subTagCombList.Items.Add(agentPhone);
                        break;
                    // The four tax account labels all offer the yesNoChkBoxArray choices in
                    // subTagCombList.
                    case "EQU GENERAL|TAX ACCOUNTS REQUIRED:UNEMPLOYMENT TAX":
                    case "EQU GENERAL|TAX ACCOUNTS REQUIRED:LOCAL WITHHOLDING TAX":
                    case "EQU GENERAL|TAX ACCOUNTS REQUIRED:WITHHOLDING TAX":
                    case "EQU GENERAL|TAX ACCOUNTS REQUIRED:EMPLOYMENT TAX CONSULTING":
                        foreach (string yesNoChk in yesNoChkBoxArray)
                            subTagCombList.Items.Add(yesNoChk);
                        break;
                    // OTHER sub-tags from four different EQU prefixes share equOtherArray. The EQU
                    // prefixes themselves contain a space, as in "EQU SUCCESSOR", which must match
                    // exactly.
                    case "EQU GENERAL|REASON FOR APPLICATION:OTHER":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:OTHER":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:OTHER":
                    case "EQU SUCCESSOR|ENTITY TYPE:OTHER":
                        foreach (string otherSpecify in equOtherArray)
                            subTagCombList.Items.Add(otherSpecify);
                        break;
                    // Successor corporate and mailing addresses and the predecessor contact
                    // address use addressArray, not addrArray.
                    case "EQU SUCCESSOR|ADDRESS:CORPORATE":
                    case "EQU PREDECESSOR|CONTACT:ADDRESS":
                    case "EQU SUCCESSOR|ADDRESS:MAILING":
                        foreach (string successorAddress in addressArray)
                            subTagCombList.Items.Add(successorAddress);
                        break;
                    // Only the predecessor contact name+address has its own array. Officer, bank
                    // and provider name+address keys use the shared equNameAddrArray below.
                    case "EQU PREDECESSOR|CONTACT:NAME+ADDRESS":
                        foreach (string predContNameAddress in equPredConNameAddrArray)
                            subTagCombList.Items.Add(predContNameAddress);
                        break;
                    case "EQU SUCCESSOR|NAME+ADDRESS:LEGAL NAME+CORPORATE ADDRESS":
                    case "EQU SUCCESSOR|NAME+ADDRESS:LEGAL NAME+MAILING ADDRESS":
                        foreach (string legalNameAddr in equSuccLegalNameAddressArray)
                            subTagCombList.Items.Add(legalNameAddr);
                        break;
                    // Four phone labels across successor and predecessor sections all fill
                    // manipList from phoneManipArray, with no combination step.
                    case "EQU SUCCESSOR|BANK ACCOUNT INFORMATION:PHONE":
                    case "EQU PREDECESSOR|CONTACT:PHONE":
                    case "EQU SUCCESSOR|PAYROLL/TAX CONTACT:PHONE":
                    case "EQU SUCCESSOR|PAYROLL SERVICE PROVIDER:PHONE":
                        foreach (string phone in phoneManipArray)
                            manipList.Items.Add(phone);
                        break;
                    // Bank, officer and provider addresses use addrArray, the same array as the
                    // agent and FID addresses.
                    case "EQU SUCCESSOR|BANK ACCOUNT INFORMATION:ADDRESS":
                    case "EQU PREDECESSOR|OFFICERS:ADDRESS":
                    case "EQU SUCCESSOR|OFFICERS:ADDRESS":
                    case "EQU SUCCESSOR|PAYROLL SERVICE PROVIDER:ADDRESS":
                        foreach (string addr in addrArray)
                            subTagCombList.Items.Add(addr);
                        break;
                    case "EQU SUCCESSOR|PAYROLL SERVICE PROVIDER:PROVIDER NAME+ADDRESS":
                    case "EQU SUCCESSOR|BANK ACCOUNT INFORMATION:BANK NAME+ADDRESS":
                    case "EQU SUCCESSOR|OFFICERS:NAME+ADDRESS":
                    case "EQU PREDECESSOR|OFFICERS:NAME+ADDRESS":
                        foreach (string nameAddr in equNameAddrArray)
                            subTagCombList.Items.Add(nameAddr);
                        break;
                    // Adding phone to name+address switches these two keys to
                    // equNameAddrPhoneArray. Officers have no name+address+phone case.
                    case "EQU SUCCESSOR|PAYROLL SERVICE PROVIDER:PROVIDER NAME+ADDRESS+PHONE":
                    case "EQU SUCCESSOR|BANK ACCOUNT INFORMATION:BANK NAME+ADDRESS+PHONE":
                        foreach (string nameAddrPhone in equNameAddrPhoneArray)
                            subTagCombList.Items.Add(nameAddrPhone);
                        break;
                    // Only the YES sub-tag of employment in other states has a case. Any other
                    // sub-tag under this prefix builds a key with no match, so both lists stay
                    // empty.
                    case "EQU SUCCESSOR|EMPLOYMENT IN OTHER STATES:YES":
                        foreach (string empOtherState in equSuccEmpOthStYesArray)
                            subTagCombList.Items.Add(empOtherState);
                        break;
                    // Name+title+address for officers in both sections shares
                    // equNameTitleAddrArray.
                    case "EQU SUCCESSOR|OFFICERS:NAME+TITLE+ADDRESS":
                    case "EQU PREDECESSOR|OFFICERS:NAME+TITLE+ADDRESS":
                        foreach (string nameTitleAddr in equNameTitleAddrArray)
                            subTagCombList.Items.Add(nameTitleAddr);
                        break;
                    // These 43 labels, covering reason for application, entity type, nature of
                    // business activity, accounting method, transaction type, employment split and
                    // assets transferred, all fill subTagCombList from chkBoxArray.
                    case "EQU GENERAL|REASON FOR APPLICATION:ACCOUNT CLOSURES":
                    case "EQU SUCCESSOR|ENTITY TYPE:CORPORATION (PUBLICLY TRADED)":
                    case "EQU SUCCESSOR|ENTITY TYPE:CORPORATION (PRIVATELY HELD)":
                    case "EQU SUCCESSOR|ENTITY TYPE:PARTNERSHIP":
                    case "EQU SUCCESSOR|ENTITY TYPE:LIMITED PARTNERSHIP":
                    case "EQU SUCCESSOR|ENTITY TYPE:S CORPORATION":
                    case "EQU SUCCESSOR|ENTITY TYPE:LIMITED LIABILITY COMPANY":
                    case "EQU SUCCESSOR|ENTITY TYPE:TAXED AS CORPORATION":
                    case "EQU SUCCESSOR|ENTITY TYPE:TAXED AS PARTNERSHIP":
                    case "EQU SUCCESSOR|ENTITY TYPE:SOLE PROPRIETORSHIP":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:RETAIL":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:WHOLESALE":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:MANUFACTURING":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:SERVICE":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:STAFFING/TEMP/EMPLY AGT SERVICES":
                    case "EQU SUCCESSOR|NATURE OF BUSINESS ACTIVITY:PROFESSIONAL EMPLOYER ORGANIZATION":
                    case "EQU SUCCESSOR|ACCOUNTING METHOD:CASH":
                    case "EQU SUCCESSOR|ACCOUNTING METHOD:ACCRUAL":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:ASSET PURCHASE":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:STOCK PURCHASE":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:COMPANY REORGANIZATION":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:SALUTORY MERGER":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:EMPLOYEE REASSIGNMENT ONLY":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:BANKRUPTCY ACQUISITION":
                    case "EQU PREDECESSOR|TRANSACTION TYPE:ENTITY CONVERSION":
                    case "EQU PREDECESSOR|ALL/PART EMPLOYMENT IN EACH STATE:ALL":
                    case "EQU PREDECESSOR|ALL/PART EMPLOYMENT IN EACH STATE:PARTIAL":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:ACCOUNTS RECEIVABLE":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:MACHINERY OR EQUIPMENT":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:FURNITURE OR FIXTURES":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:GOODWILL":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:BUILDINGS":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:STOCK":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:OTHER REAL PROPERTY OR LEASES":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:CUSTOMER LISTS":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:EMPLOYEES":
                    case "EQU PREDECESSOR|ASSETS TRANSFERRED/ACQUIRED:INVENTORIES":
                    case "EQU GENERAL|REASON FOR APPLICATION:OPENING A NEWLY FORMED BUSINESS":
                    case "EQU GENERAL|REASON FOR APPLICATION:EXISTING ENTITY - NEW IN STATE(S)":
                    case "EQU GENERAL|REASON FOR APPLICATION:DID YOU ACQUIRE ALL/PART OF AN EXISTING BUSINESS":
                    case "EQU GENERAL|REASON FOR APPLICATION:REOPENING A CLOSED/INACTIVE BUSINESS":
                    case "EQU GENERAL|REASON FOR APPLICATION:CHANGING OWNERSHIP TYPE/ENTITY CHANGE":
                    case "EQU GENERAL|REASON FOR APPLICATION:NAME CHANGE":
                        foreach (string chkBox in chkBoxArray)
                            subTagCombList.Items.Add(chkBox);
                        break;
                    // Disregarded entity is kept apart from the other entity types and uses
                    // equDisEntArray instead of chkBoxArray.
                    case "EQU SUCCESSOR|ENTITY TYPE:DISREGARDED ENTITY":
                        foreach (string disEnt in equDisEntArray)
                            subTagCombList.Items.Add(disEnt);
                        break;
                    // Some labels contain characters such as "$", "[", "'" and extra colons after
                    // the separator. They still match because the key is cut only at its first
                    // colon and the rest is compared whole. All four keys fill manipList from
                    // yearManipArray.
                    case "EQU SUCCESSOR|TOTAL PAYROLL DATE OF $ OR MORE:QUARTER+YEAR":
                    case "EQU SUCCESSOR|TOTAL PAYROLL DATE OF $ OR MORE:YEAR":
                    case "EQU SUCCESSOR|SUBJECT TO FUTA:FIRST LIABILITY YEAR":
                    case "EQU SUCCESSOR|SUBJECT TO FUTA:TWO BOXES: CHECK ['X'] YES BOX; FIRST LIABILITY YEAR":
                        foreach (string availYear in yearManipArray)
                            manipList.Items.Add(availYear);
                        break;
                    // Officer SSNs in both sections use ssnArray. Officer FEINs and parent FEINs
                    // in the next case use feinArray, which is also used for IND|BUSINESS:FEIN,
                    // FID ESTATE/TRUST:FEIN and PRE ID NUMBER:FEIN.
                    case "EQU PREDECESSOR|OFFICERS:SSN":
                    case "EQU SUCCESSOR|OFFICERS:SSN":
                        foreach (string indSsn in ssnArray)
                            subTagCombList.Items.Add(indSsn);
                        break;
                    case "EQU SUCCESSOR|PARENT:FEIN":
                    case "EQU PREDECESSOR|PARENT:FEIN":
                    case "EQU PREDECESSOR|OFFICERS:FEIN":
                    case "EQU SUCCESSOR|OFFICERS:FEIN":
                        foreach (string entFein in feinArray)
                            subTagCombList.Items.Add(entFein);
                        break;
                    // The officer label orders the identifiers as "SSN / FEIN", yet it fills from
                    // feinSsnArray, the same array the "FEIN / SSN" labels use elsewhere.
                    case "EQU PREDECESSOR|OFFICERS:SSN / FEIN":
                    case "EQU SUCCESSOR|OFFICERS:SSN / FEIN":
                        foreach (string feinSsn in feinSsnArray)
                            subTagCombList.Items.Add(feinSsn);
                        break;
                    // Wage-reporting dates, predecessor officer dates and both appointment dates
                    // go straight to manipList from dateManipArray.
                    case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES:LAST DATE OF EMPLOYMENT":
                    case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES:DATE OF LAST PAYROLL":
                    case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES:CHECK ['X'] NO BOX; LAST DATE OF EMPLOYMENT":
                    case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES:CHECK ['X'] NO BOX; DATE OF LAST PAYROLL":
                    case "EQU PREDECESSOR|CONTINUE TO REPORT WAGES:CHECK ['X'] NO BOX; LAST DATE OF EMPLOYMENT; DATE OF LAST PAYROLL":
                    case "EQU PREDECESSOR|OFFICERS:DOB":
                    case "EQU PREDECESSOR|OFFICERS:DATE OF APPOINTMENT":
                    case "EQU SUCCESSOR|OFFICERS:DATE OF APPOINTMENT":
                        foreach (string manip in dateManipArray)
                            manipList.Items.Add(manip);
                        break;
                    // Successor officer DOB gets the same dateManipArray choices in manipList as
                    // the group above.
                    case "EQU SUCCESSOR|OFFICERS:DOB":
                        foreach (string manip in dateManipArray)
                            manipList.Items.Add(manip);
                        break;
                    // The state-list labels contain the literal text "##", so the category part of
                    // mnemonic must be exactly "EQU STATE LIST|##" for these three keys to match.
                    // Each of the three has its own array.
                    case "EQU STATE LIST|##:ACCOUNT NUMBERS":
                        foreach (string stateAccountNumberCombos in equStateAcctNumArray)
                            subTagCombList.Items.Add(stateAccountNumberCombos);
                        break;
                    case "EQU STATE LIST|##:NUMBER OF EMPLOYEES":
                        foreach (string stateEmployeeNumberCombos in equStateNumEmpArray)
                            subTagCombList.Items.Add(stateEmployeeNumberCombos);
                        break;
                    case "EQU STATE LIST|##:WITHHOLDING TAX":
                        foreach (string stateTaxCombos in equStateWithTaxArray)
                            subTagCombList.Items.Add(stateTaxCombos);
                        break;
                    // Fiduciary keys start here. Fiduciary and decedent/donor share arrays for
                    // name, address, name+address, phone and name+phone.
                    case "FID|FIDUCIARY:NAME":
                    case "FID|DECEDENT/DONOR:NAME":
                        foreach (string name in fidNameArray)
                            subTagCombList.Items.Add(name);
                        break;
                    case "FID|FIDUCIARY:ADDRESS":
                    case "FID|DECEDENT/DONOR:ADDRESS":
                        foreach (string addr in addrArray)
                            subTagCombList.Items.Add(addr);
                        break;
                    case "FID|FIDUCIARY:NAME+ADDRESS":
                    case "FID|DECEDENT/DONOR:NAME+ADDRESS":
                        foreach (string nameAddress in fidNameAddressArray)
                            subTagCombList.Items.Add(nameAddress);
                        break;
                    // Name+title has a case only for the fiduciary. A decedent/donor name+title
                    // key has no match and leaves both lists empty.
                    case "FID|FIDUCIARY:NAME+TITLE":
                        foreach (string nameTitle in fidFidNameTitleArray)
                            subTagCombList.Items.Add(nameTitle);
                        break;
                    case "FID|FIDUCIARY:PHONE":
                    case "FID|DECEDENT/DONOR:PHONE":
                        foreach (string phone in phoneManipArray)
                            manipList.Items.Add(phone);
                        break;
                    case "FID|FIDUCIARY:NAME+PHONE":
                    case "FID|DECEDENT/DONOR:NAME+PHONE":
                        foreach (string namePhone in fidFidNamePhoneArray)
                            subTagCombList.Items.Add(namePhone);
                        break;
                    // SSN keys for all three FID prefixes use ssnArray. The estate/trust FEIN and
                    // FEIN / SSN keys that follow reuse feinArray and feinSsnArray.
                    case "FID|FIDUCIARY:SSN":
                    case "FID|ESTATE/TRUST:SSN":
                    case "FID|DECEDENT/DONOR:SSN":
                        foreach (string ssn in ssnArray)
                            subTagCombList.Items.Add(ssn);
                        break;
                    case "FID|ESTATE/TRUST:FEIN":
                        foreach (string fein in feinArray)
                            subTagCombList.Items.Add(fein);
                        break;
                    case "FID|ESTATE/TRUST:FEIN / SSN":
                        foreach (string ssnFein in feinSsnArray)
                            subTagCombList.Items.Add(ssnFein);
                        break;
                    // Creation date, decedent dates and the combined DOD / creation date key all
                    // fill manipList from dateManipArray. Estate/trust type uses its own
                    // manipulation array.
                    case "FID|ESTATE/TRUST:CREATION DATE":
                        foreach (string creationDate in dateManipArray)
                            manipList.Items.Add(creationDate);
                        break;
                    case "FID|ESTATE/TRUST:TYPE":
                        foreach (string type in fidEsTrTypeManipArray)
                            manipList.Items.Add(type);
                        break;
                    case "FID|DECEDENT/DONOR:DOB":
                    case "FID|DECEDENT/DONOR:DOD":
                        foreach (string manipTag in dateManipArray)
                            manipList.Items.Add(manipTag);
                        break;
                    // This combined prefix joins two sections with "+", and its sub-tag has spaces
                    // around the slash, so both parts must match exactly.
                    case "FID|ESTATE/TRUST+DECEDENT/DONOR:DOD / CREATION DATE":
                        foreach (string manip in dateManipArray)
                            manipList.Items.Add(manip);
                        break;
                    // Preparer keys start here. Unlike the other sections, the part after the
                    // colon often names the entity itself, as in "NAME:INDIVIDUAL" or "NAME:FIRM /
                    // INDIVIDUAL".
                    case "PRE|NAME:INDIVIDUAL":
                        foreach (string indName in preIndNameCombArray)
                            subTagCombList.Items.Add(indName);
                        break;
                    case "PRE|NAME:FIRM / INDIVIDUAL":
                        foreach (string firmIndName in preFirmIndNameCombArray)
                            subTagCombList.Items.Add(firmIndName);
                        break;
                    case "PRE|NAME+ADDRESS:[FIRM / INDIVIDUAL]+ADDRESS":
                        foreach (string firmIndNameAddr in preFirmIndNameAddrCombArray)
                            subTagCombList.Items.Add(firmIndNameAddr);
                        break;
                    // Each self-employed name-box variant has its own array. The longer labels
                    // carry semicolons, brackets and a further colon, which stay part of the
                    // compared sub-tag.
                    case "PRE|SELF EMPLOYED+NAME:NAME BOX":
                        foreach (string nameBoxComb in preSempNameBoxArray)
                            subTagCombList.Items.Add(nameBoxComb);
                        break;
                    case "PRE|SELF EMPLOYED+NAME:NAME BOX; CHECK BOX: IF SELF EMPLOYED":
                        foreach (string nameChkBoxComb in preSempNameChkBoxArray)
                            subTagCombList.Items.Add(nameChkBoxComb);
                        break;
                    case "PRE|SELF EMPLOYED+NAME:NAME BOX[PREP.]; NAME BOX[FIRM / PREP. IF SELF EMP.]; CHECK BOX: IF SELF EMP.":
                        foreach (string namesChkBoxComb in preSempNamesChkBoxArray)
                            subTagCombList.Items.Add(namesChkBoxComb);
                        break;
                    case "PRE|SELF EMPLOYED+NAME+ADDRESS:NAME+ADDRESS BOX":
                        foreach (string namAddBoxComb in preSempNameAddrBoxArray)
                            subTagCombList.Items.Add(namAddBoxComb);
                        break;
                    case "PRE|SELF EMPLOYED+NAME+ADDRESS:NAME+ADDRESS BOX; CHECK BOX: IF SELF EMPLOYED":
                        foreach (string namAddChkBoxComb in preSempNameAddrChkBoxArray)
                            subTagCombList.Items.Add(namAddChkBoxComb);
                        break;
                    // Plain FEIN and SSN reuse the shared feinArray and ssnArray.
                    case "PRE|ID NUMBER:FEIN":
                        foreach (string feinComb in feinArray)
                            subTagCombList.Items.Add(feinComb);
                        break;
                    case "PRE|ID NUMBER:SSN":
                        foreach (string ssnComb in ssnArray)
                            subTagCombList.Items.Add(ssnComb);
                        break;
                    // The PTIN variants and FEIN / PTIN each have their own array, so identifier
                    // order matters: "FEIN / PTIN" and "PTIN / FEIN" select different arrays.
                    case "PRE|ID NUMBER:PTIN / FEIN / SSN":
                        foreach (string ptinFeinSsnComb in ptinFeinSsnArray)
                            subTagCombList.Items.Add(ptinFeinSsnComb);
                        break;
                    case "PRE|ID NUMBER:PTIN / FEIN":
                        foreach (string ptinFeinComb in ptinFeinArray)
                            subTagCombList.Items.Add(ptinFeinComb);
                        break;
                    case "PRE|ID NUMBER:PTIN / SSN":
                        foreach (string ptinSsnComb in ptinSsnArray)
                            subTagCombList.Items.Add(ptinSsnComb);
                        break;
                    case "PRE|ID NUMBER:FEIN / PTIN":
                        foreach (string feinPtinComb in feinPtinArray)
                            subTagCombList.Items.Add(feinPtinComb);
                        break;
                    case "PRE|ID NUMBER:FEIN / SSN":
                        foreach (string feinSsnComb in feinSsnArray)
                            subTagCombList.Items.Add(feinSsnComb);
                        break;
                    // The bracketed "[FIRM / INDIVIDUAL]" is literal label text and must appear
                    // exactly in the selected item.
                    case "PRE|NAME+ID NUMBER:[FIRM / INDIVIDUAL]+ID NUMBER":
                        foreach (string nameIdComb in preNameIdCombArray)
                            subTagCombList.Items.Add(nameIdComb);
                        break;
                    // Individual name+phone and firm-or-individual name+phone use separate arrays.
                    // The latter is the last case, and any preparer sub-tag not listed leaves both
                    // lists empty.
                    case "PRE|NAME+PHONE:INDIVIDUAL+PHONE":
                        foreach (string namePhoneIndComb in preNamePhoneIndArray)
                            subTagCombList.Items.Add(namePhoneIndComb);
                        break;
                    case "PRE|NAME+PHONE:[FIRM / INDIVIDUAL]+PHONE":
                        foreach (string namePhoneFirmIndComb in preNamePhoneFirmIndArray)
                            subTagCombList.Items.Add(namePhoneFirmIndComb);
                        break;
                }
            }
        }
    }
}
