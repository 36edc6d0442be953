using System;

namespace CodeRetrieverDataflow
{
    public partial class Form1
    {
        #region Option lists

        // The tag, sub-tag, combination, manipulation and condition lists are filled from these
        // arrays. Items are upper-cased and joined into the mnemonic, so their upper-case text
        // must match the case labels of the list handlers character for character. Lists shown
        // in the combination or manipulation box start with "<None>". In the combination box
        // it adds nothing to the mnemonic, and in the manipulation box it removes the ":::"
        // manipulation again.

        //************************
        //INDIVIDUAL PROFILE
        //************************

        // Tag list of the Individual profile. Each tag upper-cased after "IND|" is a case label
        // in tagList_SelectedIndexChanged.
        private string[] indivProfileArray = new string[]
        {
            "Individual", "Spouse", "Individual+Spouse", "Business", "Business/Individual",
            "Business/Individual+Spouse", "Sole Proprietor", "Dependents", "Filing Status",
            "Direct Deposit"
        };

        // Conditions offered for SPOUSE. The texts are mnemonicIds of condition blocks in the data
        // file, and GetCond relies on this order in Ruby mode.
        private string[] spouseCondArray = new string[]
        {
            "Have Married Filing Joint", "Have Married Filing Separate",
            "Have Married Filing Joint or Separate"
        };

        // Condition offered for SOLE PROPRIETOR, also a mnemonicId in the data file.
        private string[] soleCondArray = new string[] { "Have Business Name" };

        // Sub-tags shared by INDIVIDUAL and SPOUSE.
        private string[] indivIndArray = new string[]
        {
            "Name", "Address", "Name+Address", "Phone", "Name+Phone", "Phone+Fax", "SSN", "Blind",
            "65+"
        };

        private string[] indivIndSpArray = new string[] { "Name", "SSN" };

        private string[] indivBusArray = new string[] { "Address", "Name+Address", "Phone", "FEIN" };

        private string[] indivBusIndArray = new string[] { "Phone" };

        private string[] indivBusIndSpArray = new string[] { "Name" };

        private string[] indivSoleArray = new string[]
        {
            "Name", "Address", "Phone", "Name+Phone", "Phone+Fax", "FEIN / SSN"
        };

        // Tag list inside the Dependents group. The selected index plus one is the number of
        // dependents, so entry n must stand for n dependents. <RETURN> leaves the group.
        private string[] indivDepProcArray = new string[]
        {
            "1 Dependent", "2 Dependents", "3 Dependents", "4 Dependents", "5 Dependents",
            "6 Dependents", "7 Dependents", "8 Dependents", "9 Dependents", "10 Dependents",
            "<RETURN>"
        };

        // Sub-tags of one dependent inside the Dependents group.
        private string[] indivDepArray = new string[] { "Name", "SSN", "DOB" };

        private string[] indivFileStatusArray = new string[]
        {
            "Single", "Married Filing Joint", "Married Filing Separate",
            "Married Filing Joint or Separate", "Head of Household", "Widow(er)"
        };

        private string[] indivDirectDepositArray = new string[] { "Checking Account", "Savings Account" };

        //************************
        //INDIVIDUAL COMBINATIONS AND MANIPULATIONS
        //************************

        // Combination lists start with <None>, which keeps the sub-tag mnemonic as it is.
        private string[] indivIndNameArray = new string[]
        {
            "<None>", "First Name", "Middle Initial", "Last Name", "First+Middle+Last Name"
        };

        // "Zip" opens zipManipArray through the IND address regex in subTagCombList.
        private string[] indivIndAddressArray = new string[]
        {
            "<None>", "Street", "City", "State", "Zip", "City+State+Zip"
        };

        private string[] indivIndNameAddressArray = new string[]
        {
            "<None>", "Name", "Street Address", "City+State+Zip", "Name+Street Address"
        };

        private string[] indivIndPhoneArray = new string[]
        {
            "<None>", "Home Phone", "Work Phone", "Cell Phone"
        };

        private string[] indivIndNamePhoneArray = new string[] { "<None>", "Name", "Phone", "Name+Phone" };

        private string[] indivIndPhoneFaxArray = new string[] { "<None>", "Phone", "Fax", "Phone+Fax" };

        // SSN of the primary individual. "SSN in 3 Boxes" gets no manipulation list.
        private string[] indSsnArray = new string[]
        {
            "<None>", "SSN in 3 Boxes", "First 3 Digits", "Middle 2 Digits", "Last 4 Digits"
        };

        private string[] blindManipArray = new string[] { "<None>", "Check ['X'] Box", "Yes or No" };

        private string[] sixtyFivePlusManipArray = new string[] { "<None>", "Check ['X'] Box", "Yes or No" };

        private string[] indivIndSpNameArray = new string[]
        {
            "<None>", "First Names+Last Name", "Individual Name", "Spouse Name",
            "Individual Name+Spouse Name"
        };

        private string[] indivIndSpSsnArray = new string[]
        {
            "<None>", "Individual SSN", "Spouse SSN", "Individual SSN+Spouse SSN"
        };

        private string[] indivBusNameAddressArray = new string[]
        {
            "<None>", "Business Name", "Street Address", "City+State+Zip",
            "Business Name+Street Address"
        };

        private string[] indivBusIndPhoneArray = new string[]
        {
            "<None>", "Business Phone", "Individual Phone", "Business Phone else Individual Phone"
        };

        private string[] indivBusIndSpNameArray = new string[]
        {
            "<None>", "Business Name", "Individual+Spouse Name",
            "Business Name else Individual+Spouse Name"
        };

        private string[] indivSoleNameArray = new string[]
        {
            "<None>", "Business Name", "Owner Name", "Business Name else Owner Name"
        };

        private string[] indivSoleAddressArray = new string[]
        {
            "<None>", "Street", "City", "State", "Zip", "City+State+Zip"
        };

        private string[] indivSolePhoneArray = new string[] { "<None>", "Business Phone", "Home Phone" };

        private string[] indivSoleNamePhoneArray = new string[]
        {
            "<None>", "Business Name", "Phone", "Business Name+Phone"
        };

        private string[] indivSolePhoneFaxArray = new string[] { "<None>", "Phone", "Fax", "Phone+Fax" };

        private string[] indivDepNameArray = new string[]
        {
            "<None>", "First Name", "Middle Initial", "Last Name", "First+Middle+Last Name"
        };

        // Filing status manipulations: check the box, or write the status code used on many
        // state forms.
        private string[] singleManipArray = new string[] { "<None>", "Check ['X'] Box", "Code 1" };

        private string[] jointManipArray = new string[] { "<None>", "Check ['X'] Box", "Code 2" };

        private string[] separateManipArray = new string[] { "<None>", "Check ['X'] Box", "Code 3" };

        private string[] jointSeparateManipArray = new string[]
        {
            "<None>", "Check ['X'] Box", "Code 2 or 3"
        };

        private string[] hohManipArray = new string[] { "<None>", "Check ['X'] Box", "Code 4" };

        private string[] widowManipArray = new string[] { "<None>", "Check ['X'] Box", "Code 5" };

        private string[] ddCkManipArray = new string[]
        {
            "<None>", "Check ['X'] Checking Box", "Routing Number", "Account Number"
        };

        private string[] ddSvManipArray = new string[]
        {
            "<None>", "Check ['X'] Savings Box", "Routing Number", "Account Number"
        };

        //************************
        //ENTITY PROFILE
        //************************

        private string[] entProfileArray = new string[] { "General", "Contact", "General+Contact", "Agent" };

        // The last item ends with a space because its case label in subTagList_SelectedIndexChanged
        // does.
        private string[] entGenArray = new string[]
        {
            "Address", "Name+Address", "Phone", "FEIN", "Date Started",
            "Date Started+State of Incorporation "
        };

        private string[] entConArray = new string[] { "Phone" };

        private string[] entGenConArray = new string[] { "Name", "Phone", "Name+Phone" };

        private string[] entAgentArray = new string[]
        {
            "Name", "Address", "Name+Address", "Phone", "Name+Phone"
        };

        private string[] entGenNameAddressArray = new string[]
        {
            "<None>", "Entity Name", "Street Address", "City+State+Zip",
            "Entity Name+Street Address"
        };

        // "FEIN in 2 Boxes" gets no manipulation list.
        private string[] entFeinArray = new string[]
        {
            "<None>", "FEIN in 2 Boxes", "First 2 Digits", "Last 7 Digits"
        };

        // Filled into subTagCombList for ENT|GENERAL and into subTagList for EQU SUCCESSOR.
        private string[] dateStartedStateOfIncArray = new string[]
        {
            "<None>", "Date Started", "State of Incorporation"
        };

        private string[] entGenConNameArray = new string[]
        {
            "<None>", "Entity Name", "Contact Name", "Entity Name+Contact Name"
        };

        private string[] entGenConPhoneArray = new string[]
        {
            "<None>", "Entity Phone", "Contact Phone", "Entity Phone else Contact Phone"
        };

        private string[] entGenConNamePhoneArray = new string[]
        {
            "<None>", "Entity Name+Phone", "Contact Name+Phone"
        };

        private string[] entAgentNameArray = new string[]
        {
            "<None>", "First Name", "Middle Initial", "Last Name", "First+Middle+Last Name"
        };

        private string[] entAgentNameAddressArray = new string[]
        {
            "<None>", "Agent Name", "Street Address", "City+State+Zip", "Agent Name+Street Address"
        };

        private string[] entAgentNamePhoneArray = new string[]
        {
            "<None>", "Agent Name", "Phone", "Agent Name+Phone"
        };

        //************************
        //EQU PROFILE
        //************************

        // Choosing one of these folds it into the prefix, for example "EQU SUCCESSOR|", and
        // refills the tag list with that sub-profile's array.
        private string[] equProfileArray = new string[]
        {
            "General", "Successor", "Predecessor", "State List"
        };

        //************************
        //EQU GENERAL PROFILE
        //************************

        private string[] equGenArray = new string[]
        {
            "Tax Accounts Required", "Reason for Application", "<RETURN>"
        };

        private string[] equGenTaxAcctsReqArray = new string[]
        {
            "Unemployment Tax", "Withholding Tax", "Local Withholding Tax",
            "Employment Tax Consulting"
        };

        private string[] equReasonAppArray = new string[]
        {
            "Opening a Newly Formed Business", "Existing Entity - New in State(s)",
            "Did You Acquire All/Part of an Existing Business",
            "Reopening a Closed/Inactive Business", "Changing Ownership Type/Entity Change",
            "Name Change", "Account Closures", "Other"
        };

        //************************
        //EQU SUCCESSOR PROFILE
        //************************

        private string[] equSuccArray = new string[]
        {
            "Name", "Address", "Name+Address", "FEIN", "Phone", "Payroll/Tax Contact",
            "Entity Type", "Date Started", "Date Started+State of Incorporation",
            "Accounting Method", "Nature of Business Activity", "501 (c)(3) Exempt",
            "First Day of Employment", "First Payroll Date",
            "20th Week Employment Date of 1 or More", "Fiscal Year End Date", "Break in Employment",
            "Subject to FUTA", "Payroll Service Provider", "Bank Account Information",
            "Employment in Other States", "Total Payroll Date of $ or More", "Parent", "Officers",
            "<RETURN>"
        };

        // Shared by the successor and predecessor NAME tags. No sub-tag case label follows
        // these items, so each one ends the mnemonic.
        private string[] equSuccPredNameArray = new string[] { "Legal Name", "Trade Name" };

        private string[] equSuccAddrNameArray = new string[] { "Corporate", "Mailing" };

        private string[] equSuccNameAddressArray = new string[]
        {
            "Legal Name+Corporate Address", "Legal Name+Mailing Address"
        };

        private string[] equSuccConArray = new string[] { "Phone" };

        private string[] equSuccEntTypeArray = new string[]
        {
            "Corporation (Publicly Traded)", "Corporation (Privately Held)", "Partnership",
            "Limited Partnership", "S Corporation", "Limited Liability Company",
            "Taxed as Corporation", "Taxed as Partnership", "Disregarded Entity",
            "Sole Proprietorship", "Other"
        };

        private string[] equSuccAccMethodArray = new string[] { "Cash", "Accrual" };

        private string[] equSuccNatBusActArray = new string[]
        {
            "Retail", "Wholesale", "Manufacturing", "Service", "Staffing/Temp/Emply Agt Services",
            "Professional Employer Organization", "Other"
        };

        // The second item contains a colon of its own. Only the first colon of the mnemonic
        // separates the tag from the sub-tag, so it still matches its case label.
        private string[] equSuccFutaArray = new string[]
        {
            "First Liability Year", "Two Boxes: Check ['X'] Yes Box; First Liability Year"
        };

        private string[] equSuccPaySvcProvArray = new string[]
        {
            "Provider Name+Address", "Address", "Phone", "Provider Name+Address+Phone"
        };

        private string[] equSuccBankAccInfoArray = new string[]
        {
            "Bank Name+Address", "Address", "Phone", "Bank Name+Address+Phone"
        };

        private string[] equSuccEmpOthStArray = new string[] { "Yes" };

        private string[] equSuccTotPayArray = new string[] { "Quarter+Year", "Year" };

        private string[] equSuccPredParentArray = new string[] { "FEIN" };

        //************************
        //EQU SUCCESSOR AND PREDECESSOR OFFICERS
        //************************

        // Tag list inside the Officers group of both sub-profiles. The selected index plus one
        // is the number of officers. <RETURN> leaves the group.
        private string[] equOfficerTagArray = new string[]
        {
            "1 Officer", "2 Officers", "3 Officers", "4 Officers", "5 Officers", "6 Officers",
            "7 Officers", "8 Officers", "9 Officers", "10 Officers", "<RETURN>"
        };

        // Sub-tags of one officer, the same for successor and predecessor.
        private string[] equOfficerSubTagArray = new string[]
        {
            "Name+Address", "Name+Title+Address", "Address", "SSN", "FEIN", "SSN / FEIN", "DOB",
            "Date of Appointment"
        };

        //************************
        //EQU PREDECESSOR PROFILE
        //************************

        private string[] equPredArray = new string[]
        {
            "Name", "Corporate Address", "FEIN", "Phone", "Contact", "Parent",
            "Date of Transaction", "Operating at Time of Purchase", "Employment Agency",
            "Transaction Type", "All/Part Employment in Each State", "Commonly Owned",
            "Assets Transferred/Acquired", "Continue to Report Wages", "Officers", "<RETURN>"
        };

        private string[] equPredConArray = new string[] { "Address", "Name+Address", "Phone" };

        // "Salutory" is spelled as in its case label.
        private string[] equPredTranTypeArray = new string[]
        {
            "Asset Purchase", "Stock Purchase", "Company Reorganization", "Salutory Merger",
            "Employee Reassignment Only", "Bankruptcy Acquisition", "Entity Conversion", "Other"
        };

        private string[] equPredAllPartArray = new string[] { "All", "Partial" };

        // No sub-tag case label follows these items, so each one ends the mnemonic.
        private string[] equPredCommOwnedArray = new string[] { "Yes", "No" };

        private string[] equPredAssTranAcqArray = new string[]
        {
            "Accounts Receivable", "Machinery or Equipment", "Furniture or Fixtures", "Goodwill",
            "Buildings", "Stock", "Other Real Property or Leases", "Customer Lists", "Employees",
            "Inventories"
        };

        private string[] equPredContRptWagesArray = new string[]
        {
            "Last Date of Employment", "Date of Last Payroll",
            "Check ['X'] No Box; Last Date of Employment",
            "Check ['X'] No Box; Date of Last Payroll",
            "Check ['X'] No Box; Last Date of Employment; Date of Last Payroll"
        };

        //************************
        //EQU STATE LIST PROFILE
        //************************

        // Two letter codes of the 50 states and DC. Any of them folds to "EQU STATE LIST|##".
        private string[] equStateArray = new string[]
        {
            "AK", "AL", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "HI", "IA", "ID",
            "IL", "IN", "KS", "KY", "LA", "MA", "MD", "ME", "MI", "MN", "MO", "MS", "MT", "NC",
            "ND", "NE", "NH", "NJ", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD",
            "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY", "<RETURN>"
        };

        private string[] equStateSubTagArray = new string[]
        {
            "Account Numbers", "Number of Employees", "Withholding Tax"
        };

        private string[] equStateAcctNumArray = new string[]
        {
            "<None>", "Unemployment Account Number", "Withholding Account Number",
            "Unemployment+Withholding Account Numbers"
        };

        private string[] equStateNumEmpArray = new string[]
        {
            "<None>", "Employees in State", "Total Employees"
        };

        private string[] equStateWithTaxArray = new string[]
        {
            "<None>", "Check ['X'] Yes Box", "Check ['X'] No Box"
        };

        //************************
        //EQU COMBINATIONS AND MANIPULATIONS
        //************************

        // Filled into subTagCombList for the tax accounts and into subTagList for the yes/no
        // tags of the successor and predecessor.
        private string[] yesNoChkBoxArray = new string[]
        {
            "<None>", "Check ['X'] Yes Box", "Check ['X'] No Box"
        };

        private string[] chkBoxArray = new string[] { "<None>", "Check ['X'] Box", "Yes or No" };

        private string[] equOtherArray = new string[]
        {
            "<None>", "Check ['X'] Box", "Specify", "Check ['X'] Box; Specify"
        };

        // The four SINGLE MEMBER FEIN forms match the regex in subTagCombList_SelectedIndexChanged
        // that opens feinManipArray.
        private string[] equDisEntArray = new string[]
        {
            "<None>", "Check ['X'] Box", "Single Member Name", "Single Member FEIN",
            "Two Boxes: Check ['X'] a Box; Single Member FEIN",
            "Two Boxes: Single Member Name; Single Member FEIN",
            "Three Boxes: Check ['X'] a Box; Single Member Name; Single Member FEIN"
        };

        private string[] yearManipArray = new string[]
        {
            "<None>", "YYYY", "YY", "Quarter Only", "Year Only"
        };

        private string[] equNameAddrArray = new string[]
        {
            "<None>", "Name", "Street Address", "City+State+Zip", "Name+Street Address"
        };

        private string[] equNameAddrPhoneArray = new string[]
        {
            "<None>", "Name", "Street Address", "City+State+Zip", "Phone"
        };

        private string[] equNameTitleAddrArray = new string[]
        {
            "<None>", "Name", "Title", "Street Address", "City+State+Zip", "Name+Title"
        };

        private string[] equSuccLegalNameAddressArray = new string[]
        {
            "<None>", "Legal Name", "Street Address", "City+State+Zip", "Legal Name+Street Address"
        };

        private string[] equSuccEmpOthStYesArray = new string[]
        {
            "<None>", "Check ['X'] Yes Box", "List of States", "Check ['X'] Yes Box; List of States"
        };

        private string[] equPredConNameAddrArray = new string[]
        {
            "<None>", "Contact Name", "Street Address", "City+State+Zip",
            "Contact Name+Street Address"
        };

        //************************
        //FIDUCIARY PROFILE
        //************************

        private string[] fidProfileArray = new string[]
        {
            "Fiduciary", "Estate/Trust", "Decedent/Donor", "Estate/Trust+Decedent/Donor"
        };

        private string[] fidFidArray = new string[]
        {
            "Name", "Name+Title", "Address", "Name+Address", "Phone", "Name+Phone", "SSN"
        };

        private string[] fidEsTrArray = new string[] { "FEIN", "SSN", "FEIN / SSN", "Creation Date", "Type" };

        private string[] fidDecDnArray = new string[]
        {
            "Name", "Address", "Name+Address", "Phone", "Name+Phone", "SSN", "DOB", "DOD"
        };

        private string[] fidEsTrDecDnArray = new string[] { "DOD / Creation Date" };

        private string[] fidNameArray = new string[]
        {
            "<None>", "First Name", "Middle Initial", "Last Name", "First+Middle+Last Name"
        };

        private string[] fidNameAddressArray = new string[]
        {
            "<None>", "Name", "Street Address", "City+State+Zip", "Name+Street Address"
        };

        private string[] fidFidNameTitleArray = new string[] { "<None>", "Name", "Title", "Name+Title" };

        private string[] fidFidNamePhoneArray = new string[] { "<None>", "Name", "Phone", "Name+Phone" };

        private string[] fidEsTrTypeManipArray = new string[]
        {
            "<None>", "Check ['X'] Estate Box", "Check ['X'] Trust Box", "Type as Text"
        };

        //************************
        //PREPARER PROFILE
        //************************

        private string[] preProfileArray = new string[]
        {
            "Name", "Address", "Name+Address", "Self Employed", "Self Employed+Name",
            "Self Employed+Name+Address", "ID Number", "Name+ID Number", "Phone", "Name+Phone",
            "Phone+Fax"
        };

        private string[] preNameArray = new string[] { "Individual", "Firm / Individual" };

        private string[] preNameAddressArray = new string[] { "[Firm / Individual]+Address" };

        private string[] preSempNameArray = new string[]
        {
            "Name Box", "Name Box; Check Box: If Self Employed",
            "Name Box[Prep.]; Name Box[Firm / Prep. if Self Emp.]; Check Box: If Self Emp."
        };

        private string[] preSempNameAddrArray = new string[]
        {
            "Name+Address Box", "Name+Address Box; Check Box: If Self Employed"
        };

        private string[] preIdArray = new string[]
        {
            "SSN", "FEIN", "PTIN / SSN", "PTIN / FEIN", "PTIN / FEIN / SSN", "FEIN / PTIN",
            "FEIN / SSN"
        };

        private string[] preNameIdArray = new string[] { "[Firm / Individual]+ID Number" };

        private string[] preNamePhoneArray = new string[] { "Individual+Phone", "[Firm / Individual]+Phone" };

        private string[] preSempManipArray = new string[] { "<None>", "Check ['X'] Box", "Yes or No" };

        private string[] preIndNameCombArray = new string[]
        {
            "<None>", "First Name", "Middle Initial", "Last Name", "First+Middle+Last Name"
        };

        private string[] preFirmIndNameCombArray = new string[]
        {
            "<None>", "Firm Name", "Individual Name", "Firm Name else Individual Name"
        };

        private string[] preFirmIndNameAddrCombArray = new string[]
        {
            "<None>", "Firm Name else Individual Name", "Street Address", "City+State+Zip",
            "Name+Street Address"
        };

        private string[] preSempNameBoxArray = new string[]
        {
            "<None>", "Firm Name else Preparer Name", "Preparer Name"
        };

        private string[] preSempNameChkBoxArray = new string[] { "<None>", "Name Box", "Check Box" };

        private string[] preSempNamesChkBoxArray = new string[]
        {
            "<None>", "Name Box[Prep.]", "Name Box[Firm / Prep. if Self Emp.]", "Check Box"
        };

        private string[] preSempNameAddrBoxArray = new string[]
        {
            "<None>", "Name", "Street Address", "City+State+Zip"
        };

        private string[] preSempNameAddrChkBoxArray = new string[]
        {
            "<None>", "Name+Address Box", "Check Box"
        };

        // The SEPARATE BOXES items of the ID number lists get no manipulation list.
        private string[] ptinFeinSsnArray = new string[]
        {
            "<None>", "Separate Boxes: PTIN in 1 Box else FEIN in 2 Boxes else SSN in 3 Boxes",
            "PTIN else FEIN else SSN"
        };

        private string[] ptinFeinArray = new string[]
        {
            "<None>", "Separate Boxes: PTIN in 1 Box else FEIN in 2 Boxes", "PTIN else FEIN"
        };

        private string[] ptinSsnArray = new string[]
        {
            "<None>", "Separate Boxes: PTIN in 1 Box else SSN in 3 Boxes", "PTIN else SSN"
        };

        private string[] feinPtinArray = new string[]
        {
            "<None>", "Separate Boxes: FEIN in 2 Boxes else PTIN in 1 Box", "FEIN else PTIN"
        };

        private string[] ptinFeinSsnManipArray = new string[] { "<None>", "No Dashes", "Spaces for Dashes" };

        private string[] ptinFeinManipArray = new string[] { "<None>", "No Dashes", "Spaces for Dashes" };

        private string[] ptinSsnManipArray = new string[] { "<None>", "No Dashes", "Spaces for Dashes" };

        private string[] feinPtinManipArray = new string[] { "<None>", "No Dashes", "Spaces for Dashes" };

        private string[] preNameIdCombArray = new string[]
        {
            "<None>", "Firm Name else Individual Name", "ID Number"
        };

        private string[] preNamePhoneIndArray = new string[] { "<None>", "Individual Name", "Phone" };

        private string[] preNamePhoneFirmIndArray = new string[]
        {
            "<None>", "Firm Name else Individual Name", "Phone"
        };

        private string[] prePhoneCombArray = new string[]
        {
            "<None>", "Firm Phone", "Preparer Phone", "Firm Phone else Preparer Phone"
        };

        private string[] prePhoneFaxCombArray = new string[] { "<None>", "Phone", "Fax", "Phone+Fax" };

        //************************
        //SHARED BY SEVERAL PROFILES
        //************************

        // Address parts for IND business, ENT general and the EQU successor and predecessor
        // addresses. "Zip" opens zipManipArray.
        private string[] addressArray = new string[]
        {
            "<None>", "Street", "City", "State", "Zip", "City+State+Zip"
        };

        // Address parts for ENT agent, FID, PRE and the EQU officer, provider and bank addresses.
        private string[] addrArray = new string[]
        {
            "<None>", "Street", "City", "State", "Zip", "City+State+Zip"
        };

        // SSN of spouse, dependents, officers, FID and PRE. "SSN in 3 Boxes" gets no
        // manipulation list.
        private string[] ssnArray = new string[]
        {
            "<None>", "SSN in 3 Boxes", "First 3 Digits", "Middle 2 Digits", "Last 4 Digits"
        };

        // FEIN of IND business, EQU, FID estate/trust and PRE. "FEIN in 2 Boxes" gets no
        // manipulation list.
        private string[] feinArray = new string[]
        {
            "<None>", "FEIN in 2 Boxes", "First 2 Digits", "Last 7 Digits"
        };

        private string[] feinSsnArray = new string[]
        {
            "<None>", "Separate Boxes: FEIN in 2 Boxes else SSN in 3 Boxes", "FEIN else SSN",
            "SSN else FEIN"
        };

        private string[] ssnManipArray = new string[]
        {
            "<None>", "No Dashes", "Spaces for Dashes", "Mask First 5 Digits"
        };

        private string[] feinManipArray = new string[] { "<None>", "No Dash", "Space for Dash" };

        private string[] feinSsnManipArray = new string[] { "<None>", "No Dashes", "Spaces for Dashes" };

        private string[] zipManipArray = new string[]
        {
            "<None>", "First 5 Digits", "Last 4 Digits", "No Dash"
        };

        private string[] phoneManipArray = new string[]
        {
            "<None>", "Area Code", "Prefix", "Line Number", "No Dashes"
        };

        private string[] dateManipArray = new string[]
        {
            "<None>", "MM/DD/YYYY", "MMDDYYYY", "Month", "Day", "Year"
        };

        #endregion
    }
}
