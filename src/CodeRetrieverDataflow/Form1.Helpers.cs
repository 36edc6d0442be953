using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Ionic.Zip;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;
using System.Globalization;

namespace CodeRetrieverDataflow
{
    public partial class Form1 : Form
    {
        public void SetupProfile(string profile, Label profileLabel, ListBox tagList, ListBox subTagList, ListBox subTagCombList, ListBox manipList, ListBox condList,
                                 ListBox formBoxListBox, string[] srcArray)
        {
            tagList.Items.Clear();
            subTagList.Items.Clear();
            subTagCombList.Items.Clear();
            manipList.Items.Clear();
            condList.Items.Clear();

            if (!string.IsNullOrEmpty(profile))
            {
                profileLabel.Text = String.Format("{0} Profile", profile);
                tssLabelStatus.Text = profileLabel.Text;
            }

            for (int i = 0; i < srcArray.Length; i++)
            {
                tagList.Items.Add(srcArray[i]);
            }
        }

        /// <summary>
        /// This method opens a file dialog to select a file.
        /// </summary>
        /// <param name="dir">The directory that the file dialog will open in.</param>
        /// <param name="type">The file type that the file dialog will open.</param>
        /// <returns>The name/path of the selected file, or null if no file was selected.</returns>
        public string GetFileName(string dir, string type)
        {
            string fileName = null;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = dir;
            // Get path and file name.
            DialogResult dialogResult = fileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                fileName = fileDialog.FileName;
            }
            fileDialog.Dispose();

            return fileName;
        }

        /// <summary>
        /// Extract the doc.xml file from a zip file to a temp directory, then return its path.
        /// </summary>
        /// <param name="zipFileName">Zip file name.</param>
        /// <returns>Name of the doc.xml file extracted from the zip file.</returns>
        public string ExtractXmlFileFromZipFile(string zipFileName)
        {
            string docXml = null;
            string tempDir;
            string zipPassword = "ZIP_PASSWORD_PLACEHOLDER";

            try
            {
                tempDir = System.IO.Path.GetTempPath();

                if (!string.IsNullOrEmpty(tempDir))
                {
                    // Any read or extract failure is reported in a message box and null is
                    // returned, so callers must handle null.
                    using (ZipFile zip = ZipFile.Read(zipFileName))
                    {
                        foreach (ZipEntry e in zip)
                        {
                            // The name check ignores case, so DOC.XML also matches.
                            if (e.FileName.ToLower() == "doc.xml")
                            {
                                if (e.UsesEncryption)
                                {
                                    e.Password = zipPassword;
                                }

                                e.Extract(tempDir, ExtractExistingFileAction.OverwriteSilently);
                                // The path is built from the temp folder and the fixed name, so it
                                // names the entry only when doc.xml sits at the root of the
                                // archive. If several entries match, the last one extracted wins.
                                // If none matches, null is returned.
                                docXml = tempDir + "doc.xml";
                            }
                        }
                    }
                }
            }
            catch (System.Security.SecurityException securityException)
            {
                MessageBox.Show(securityException.ToString(), "Could not get the path to the Temp folder.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return docXml;
        }

        /// <summary>
        /// Scan an RBW file and build a List containing all of the FormBoxes it contains.
        /// </summary>
        /// <param name="fileName">The name of the RBW file to parse.</param>
        /// <returns>A List containing the parsed contents of the RBW file.</returns>
        public List<FormBox> BuildBoxArrayRbw(string fileName)
        {
            List<FormBox> formBoxList = new List<FormBox>();

            try
            {
                // Create an instance of StreamReader to read from a file.
                // The using statement also closes the StreamReader.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    String line;
                    // Read and display lines from the file until the end of the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Reading stops at the Calculations banner, so box names after that
                        // section are never collected.
                        if (Regex.IsMatch(line, @"\*+\s*Calculations\s*\*+"))
                        {
                            break;
                        }

                        // The match is anchored to the start of the line, so only lines that begin
                        // with a box name count. Each match is stored with "NO XML" in place of a
                        // width.
                        Match m = Regex.Match(line, @"^(box\d+_\d+|box\d+)");

                        if (m.Success)
                        {
                            formBoxList.Add(new FormBox(m.Value, "NO XML"));
                        }
                    }
                }
            }
            catch (IOException ioe)
            {
                MessageBox.Show(ioe.ToString(), "File could not be read.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return formBoxList;
        }

        /// <summary>
        /// Scan an XML file and build a List containing all of the FormBoxes it contains.
        /// </summary>
        /// <param name="fileName">The name of the XML file to parse.</param>
        /// <returns>A List containing the parsed contents of the XML file.</returns>
        public List<FormBox> BuildBoxArrayXml(string fileName)
        {
            List<FormBox> formBoxList = new List<FormBox>();

            try
            {
                string line;
                string boxName = null;
                string maxChars = null;
                float bBoxWidth = 0.0f;
                float faceSize = 0.0f;
                Match m;
                bool boxPending = false; // Used to know when to move to a new box.

                // Create an instance of a StreamReader to read from a file.
                // The using statement also closes the StreamReader.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    // Read and process lines from the file until the end of the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // All whitespace is removed first, which is why the patterns below use
                        // forms like "<bboxleft" and "CourierNew" with no spaces.
                        line = Regex.Replace(line, @"\s+", "");

                        // The ref always comes before the bbox element. Hopefully.
                        m = Regex.Match(line, @"ref=""(box\d+_\d+|box\d+)""");

                        if (m.Success)
                        {
                            // A box is saved only when the next ref is seen, because its bbox and
                            // font lines follow its ref. The first ref only turns this flag on,
                            // since nothing is pending yet.
                            if (boxPending)
                            {
                                // No matching fixed-width font line was seen for this box, so it
                                // gets the "MAN" marker instead of a character count.
                                if (maxChars == null)
                                {
                                    // Presumed, since no Courier New or OCRAExtended 'font' element found for the box.
                                    maxChars = "MAN";
                                }

                                formBoxList.Add(new FormBox(boxName, maxChars));

                                // The width and size are reset so that values from one box never
                                // carry over to the next.
                                maxChars = null;
                                bBoxWidth = 0.0f;
                                faceSize = 0.0f;
                            }
                            else
                            {
                                boxPending = true;
                            }

                            boxName = m.Groups[1].Value;
                        }

                        // The bbox pattern is matched against the line after all whitespace is
                        // removed, so attribute order must be exactly left, top, right, bottom and
                        // the element must end the line. Only left and right are captured; the
                        // width is their difference.
                        m = Regex.Match(line, @"<bboxleft=""(\d+\.\d+)""top=""\d+\.\d+""right=""(\d+\.\d+)""bottom=""\d+\.\d+""\/>$");

                        if (m.Success)
                        {
                            // Convert to a fixed point value. Also, .NET's float.ToString() doesn't work properly in some cases.
                            bBoxWidth = (float)Math.Round((Convert.ToSingle(m.Groups[2].Value, CultureInfo.InvariantCulture) * 10.0f) - (Convert.ToSingle(m.Groups[1].Value, CultureInfo.InvariantCulture) * 10.0f));
                        }

                        // Font name or type.
                        if (Regex.IsMatch(line, "<font"))
                        {
                            if (Regex.IsMatch(line, "OCRAExtended|CourierNew"))
                            {
                                m = Regex.Match(line, "size=\"(\\d+)\"");

                                // A font line with no size attribute falls back to size 12, so the
                                // box still gets a numeric width.
                                faceSize = m.Success ? Convert.ToSingle(m.Groups[1].Value) : 12.0f;

                                // This guard keeps a size of 0 from causing a division by zero;
                                // such a box keeps whatever maxChars it already had, or "MAN"
                                // later.
                                if (faceSize > 0.0f)
                                {
                                    // Round down without displaying the fraction.
                                    maxChars = Math.Floor(bBoxWidth / (faceSize * 6.0f)).ToString("F0");
                                }
                            }
                        }

                    } // End while
                } // End of using, sr.Close() implied

                // Must do this last so the last box is saved to the List.
                if (boxName != null)
                {
                    if (maxChars == null)
                    {
                        maxChars = "MAN";
                    }

                    formBoxList.Add(new FormBox(boxName, maxChars));
                }
            }
            catch (IOException ioe)
            {
                MessageBox.Show(ioe.ToString(), "File could not be read.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (OverflowException oe)
            {
                MessageBox.Show(oe.ToString(), "Overflow Exception while converting to a single precision floating point number.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return formBoxList;
        }

        /// <summary>
        /// Load the dataflow XML document that the retrieve and convert jobs read.
        /// </summary>
        /// <param name="fileName">The name of the dataflow XML file.</param>
        public void SetXmlDocument(string fileName)
        {
            try
            {
                xmlDocument = XDocument.Load(fileName);
            }
            catch (Exception exc)
            {
                // The readers report a null document when they are used.
                xmlDocument = null;
                MessageBox.Show(exc.ToString(), String.Format("Could not load {0}.", fileName), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Look for a box bracket in an XML docuement based
        /// on the mnemonic, and then retrieve that box's
        /// relevant data.
        /// </summary>
        /// <param name="mnemonic">The mnemonic to search for.</param>
        /// <param name="getJS">True retrieves JS code, False retrieves Ruby code.</param>
        /// <returns>A DataFlow object containing the
        /// relevant data.</returns>
        public DataFlow GetDataflowByMnemonic(string mnemonic, bool getJS)
        {
            int errFlagAccum = 0;
            // The dfObject field is replaced on every call, even when the lookup fails and null is
            // returned.
            dfObject = new DataFlow(mnemonic);

            if (xmlDocument != null)
            {
                XElement block = null;

                try
                {
                    // This query should return the block bracket element with the exact mnemonicId, and only one of them.
                    IEnumerable<XElement> blocks = from e in xmlDocument.Descendants()
                                                   where e.Name == "Block" && e.HasAttributes && e.Attribute("mnemonicId") != null && e.Attribute("mnemonicId").Value == mnemonic
                                                   select e;

                    if (blocks.Count() > 0)
                    {
                        errFlagAccum++;
                        // Only the first block with this mnemonicId is used; any later duplicates
                        // are ignored.
                        block = blocks.First();

                        IEnumerable<XElement> dfItems = from e in block.Elements()
                                                        where e.Name == "Boxes" || e.Name == "Desc" || e.Name == (getJS ? "JavaScriptCode" : "RubyCode")
                                                        select e;

                        foreach (XElement e in dfItems)
                        {
                            if (e.Name == "Boxes")
                            {
                                // BoxNum and NewBoxNum start as two separate lists with the same
                                // values, so renumbering NewBoxNum leaves the original numbers for
                                // ModifyDf to search and replace.
                                dfObject.BoxNum = e.Value.Split(',').ToList();
                                dfObject.NewBoxNum = e.Value.Split(',').ToList();

                                // Need to update dfObject.BoxWidth array (which is empty).
                                foreach (string elem in dfObject.BoxNum)
                                {
                                    // BoxWidth gets one empty entry per box so it stays
                                    // index-aligned with NewBoxNum. An empty entry parses as no
                                    // truncation.
                                    dfObject.BoxWidth.Add("");
                                }

                                errFlagAccum++;
                            }
                            else if (e.Name == "Desc")
                            {
                                dfObject.BoxDesc = e.Value.Split('|').ToList();
                                errFlagAccum++;
                            }
                            else if (e.Name == "JavaScriptCode" || e.Name == "RubyCode")
                            {
                                dfObject.DataFlowCode = e.Value;
                                errFlagAccum++;
                            }
                            else
                            {
                                MessageBox.Show(String.Format("Unknown node detected for mnemonic:\n\n{0}\n\nNode Name: {1}", mnemonic, e.Name),
                                    "Unknown Node Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
            }
            else
            {
                MessageBox.Show("xmlDocument is null.", "GetDataflowByMnemonic(): No XML Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // There should be exactly 4 error flags.
            if (errFlagAccum == 4)
            {
                // Make sure there is inserted profileTag, if needed!!!
                if (Regex.Match(mnemonic, "^EQU STATE LIST\\|##:").Success)
                {
                    dfObject.Mnemonic = mnemonic.Replace("##", profileTag);
                    dfObject.DataFlowCode = dfObject.DataFlowCode.Replace("##", profileTag);

                    // This really doesn't get used, but its here just in case it is in the future.
                    for (int i = 0; i < dfObject.BoxDesc.Count; ++i)
                    {
                        dfObject.BoxDesc[i] = dfObject.BoxDesc[i].Replace("##", profileTag);
                    }
                }

                return dfObject;
            }
            else
            {
                // Insert profile tag in message.
                ProcessErrors("Error!", 4, Regex.Match(mnemonic, "^EQU STATE LIST\\|##").Success ? mnemonic.Replace("##", profileTag) : mnemonic, null);
                return null;
            }
        }

        /// <summary>
        /// Look for a given special code mnemonic in an
        /// XML docuement, and then retrieve that box's
        /// relevant data.
        /// </summary>
        /// <param name="specialStr">The mnemonic to search for.</param>
        /// <returns>A Javascript code string.</returns>
        public string GetJSSpecialCode(string specialStr)
        {
            int errFlagAccum = 0;
            string jsCode = null;

            if (xmlDocument != null)
            {
                XElement block = null;

                try
                {
                    // This query should return the block bracket element with the exact mnemonicId, and only one of them.
                    IEnumerable<XElement> blocks = from e in xmlDocument.Descendants()
                                                   where e.Name == "Block" && e.HasAttributes && e.Attribute("mnemonicId") != null && e.Attribute("mnemonicId").Value == specialStr
                                                   select e;

                    if (blocks.Count() > 0)
                    {
                        errFlagAccum++;
                        block = blocks.First();

                        IEnumerable<XElement> dfItems = from e in block.Elements()
                                                        where e.Name == "JavaScriptCode"
                                                        select e;

                        foreach (XElement e in dfItems)
                        {
                            errFlagAccum++;

                            // A newline is appended so the snippet can be joined directly to the
                            // following text.
                            jsCode = e.Value + Environment.NewLine;
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
            }
            else
            {
                MessageBox.Show("xmlDocument is null.", "GetJSSpecialCode(): No XML Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // There should be exactly 2 error flags.
            if (errFlagAccum == 2)
            {
                return jsCode;
            }
            else
            {
                ProcessErrors("Error!", 5, specialStr, null);
                return null;
            }
        }

        /// <summary>
        /// Show a message associated with an error number (like an array).
        /// </summary>
        /// <param name="errType">The title; one that starts with "Error" gets the error icon.</param>
        /// <param name="errNum">The index to the message to show in an internal array.</param>
        /// <param name="var1">Variable that can be inserted into a message.</param>
        /// <param name="var2">Variable that can be inserted into a message.</param>
        public void ProcessErrors(string errType, int errNum, string var1 = null, string var2 = null)
        {
            // The array index is the error number callers pass in, so new messages must only be
            // appended at the end. Inserting in the middle would shift every existing number.
            string[] messageArray = {"  You must first select a Profile.\n",
                                     "  Your selected text must not lie inside other text.\n\n  Operation aborted.\n",
                                     String.Format("  {0}\n\n  Is already in the Selection List.\n", var1),
                                     "  Selected Selection List elements must be in one block with no gaps.\n",
                                     String.Format("  {0}\n\n  Bad selection - Operation aborted.\n", var1),
                                     String.Format("  Could not retrieve JS code for:\n\n  {0}\n\n  Operation aborted.\n", var1),
                                     "  You must select the same number of elements in each list.\n",
                                     "  You may select only one Selection List element at a time.\n",
                                     String.Format("  You must enter a Box Offset when you are retrieving for more than 1\n  {0}.\n\n  Operation aborted.\n", var1),
                                     String.Format("  Box Offset will be ignored while retrieving for 1 {0}.\n\n  Box Offset only makes sense when you are retrieving for more than 1\n  {1}.\n", var1, var1),
                                     "  You must select 1 box from the Dataflow Code area and 1 box from\n  the Box List.\n\n  Operation aborted.\n",
                                     "  This Conditional Expression has an 'else' portion that inserts 'box1'\n  into your retrieved code.\n\n  You can renumber this box by using the Renumber Box button or by\n  manually typing in the correct box number yourself.\n",
                                     "  You must first select text in the Dataflow Code window.\n\n  Operation aborted.\n",
                                     String.Format("  \"{0}\" is not a valid {1} value.\n\n  Please enter at least 1 and at most 3 numeric digits.\n", var1, var2),
                                     String.Format("  Unexpected null returned from:\n\n  {0}\n\n  Operation aborted.\n", var1),
                                     "  You must first select one item from the Conditional Dataflow list.\n\n  Operation aborted.\n",
                                     String.Format("  Unexpected null/empty returned from:\n\n  {0}\n\n  Operation aborted.\n", var1),
                                     String.Format("  {0} - Duplicate Profile Declaration Error:\n\n  {1}\n  Is already present in Dataflow Code window.\n\n  Operation aborted.\n", var1, var2),
                                     String.Format("  Generate $ Variables Error:\n\n  {0}  Is already present in Dataflow Code window.\n\n  Operation aborted.\n", var1),
                                     "  Settings Property Default Mode Error:\n\n  The Settings Property contains a bad mode value.\n\n  The Retriever will default to 'Retrieve Ruby Code'.\n"};

            MessageBoxIcon mbi = errType.StartsWith("Error") ? MessageBoxIcon.Error : MessageBoxIcon.Warning;

            MessageBox.Show(messageArray[errNum], errType, MessageBoxButtons.OK, mbi);
        }


        /// <summary>
        /// Update an element in the dfObjectList to match
        /// the mnemonicListBox.
        /// </summary>
        /// <returns>Returns a new synched up List of type DataFlow.</returns>
        public List<DataFlow> SynchDfObjList(DataFlow dfObject, ListBox mnemonicListBox, List<DataFlow> dfObjectList, bool inserting)
        {
            // Delete any old instance of the updating mnemonic present in the list.
            if (inserting)
            {
                DataFlow deleteMnemonic = null;

                // Only the first object with the same mnemonic is removed, so the new object
                // replaces it when the list is rebuilt below.
                for (int i = 0; i < dfObjectList.Count; ++i)
                {
                    if (dfObjectList[i].Mnemonic == dfObject.Mnemonic)
                    {
                        deleteMnemonic = dfObjectList[i];
                        break;
                    }
                }

                if (deleteMnemonic != null)
                {
                    dfObjectList.Remove(deleteMnemonic);
                }
            }
            
            List<string> mnemonicList = new List<string>();
            List<DataFlow> newMnemonicList = new List<DataFlow>();

            // Strip off the BoxNum from the mnemonicListBox->element.
            for (int i = 0; i < mnemonicListBox.Items.Count; ++i)
            {
                // Each list entry has the form "boxes || mnemonic", so the second part of the
                // split is the mnemonic. An entry without the separator throws here.
                mnemonicList.Add(mnemonicListBox.Items[i].ToString().Split(new string[] { " || " }, StringSplitOptions.None)[1]);
            }

            // Now put the dfObjectArray into the same order as the mnemonicListBox.
            bool foundFlag;

            for (int i = 0; i < mnemonicList.Count; ++i)
            {
                foundFlag = false;

                for (int j = 0; j < dfObjectList.Count; ++j)
                {
                    if (dfObjectList[j].Mnemonic == mnemonicList[i])
                    {
                        newMnemonicList.Add(dfObjectList[j]);
                        foundFlag = true;
                        break;
                    }
                }

                // A list entry with no matching object is taken to be the one being inserted, so
                // dfObject fills that position.
                if (!foundFlag)
                {
                    newMnemonicList.Add(dfObject);
                }
            }

            return newMnemonicList;
        }

        /// <summary>
        /// Apply program specific format conversions to
        /// each Dataflow code element of a List
        /// containing DataFlow objects.
        /// </summary>
        /// <param name="dfObjList">The List containing
        /// the DataFlow objects to modify.</param>
        /// <returns>A List containing the modified
        /// Dataflow code elements.</returns>
        public List<string> ModifyDf(List<DataFlow> dfObjList)
        {
            List<string> modDataflowStrList = new List<string>();

            try
            {
                string tailStr, boxName, modLineStr, newLineStr;
                int bindex, truncWidth = 0;
                Match m;
                bool jsMode = (retMode == retrieverMode.retrieveJS);

                for (int i = 0; i < dfObjList.Count; ++i)
                {
                    bindex = 0;
                    tailStr = dfObjList[i].DataFlowCode;

                    // Change all Box numbers to NewBoxNum.
                    for (int j = bindex; j < dfObjList[i].BoxNum.Count; ++j)
                    {
                        // The replacement value is upper-cased so that a later pass cannot match
                        // it again as an old lower-case box name. The line below turns "BOX" back
                        // into "box".
                        tailStr = Regex.Replace(tailStr, @"\b" + Regex.Escape(dfObjList[i].BoxNum[j]) + @"\b", dfObjList[i].NewBoxNum[j].ToUpper());
                    }

                    tailStr = tailStr.Replace("BOX", "box");

                    modLineStr = "";

                    // This returns our string split up by each line in an array of strings.
                    string[] linesArray = tailStr.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                    // Modify each line to conform to certain formatting rules.
                    foreach (string line in linesArray)
                    {
                        newLineStr = line;

                        // JS mode looks for storage setValue calls and Ruby mode looks for print
                        // statements. shortBoxNumCheckBox chooses between the plain boxN form and
                        // the boxN_M form.
                        if(jsMode)
                        {
                            if(shortBoxNumCheckBox.Checked)
                            {
                                m = Regex.Match(line, @"(\s*SFForms.StorageManager.setValue\(formInstanceId\s*,\s*[""'])(box\d+)([""']\s*,\s*)(.+)");
                            }
                            else
                            {
                                m = Regex.Match(line, @"(\s*SFForms.StorageManager.setValue\(formInstanceId\s*,\s*[""'])(box\d+_\d+)([""']\s*,\s*)(.+)");
                            }
                        }
                        else
                        {
                            m = Regex.Match(line, @"(\s*print +')(box\d+_\d+|box\d+)(', +)(.+)");
                        }

                        if (m.Success)
                        {
                            boxName = m.Groups[2].Value;
                            tailStr = m.Groups[4].Value;

                            // This index finds the box's width slot. It is -1 when the name is not
                            // in NewBoxNum, and reading BoxWidth with -1 throws the out-of-range
                            // error handled below.
                            bindex = dfObjList[i].NewBoxNum.IndexOf(boxName);

                            // Could also return 0 if there isn't a match.
                            int.TryParse(dfObjList[i].BoxWidth[bindex], out truncWidth);

                            if (truncWidth > 0)
                            {
                                // The trailing call close (JS) or trailing if clause (Ruby) is
                                // removed, so only the value expression gets wrapped.
                                tailStr = Regex.Replace(tailStr, jsMode ? @"\s*\);$" : @" +if.+$", "$'");

                                // The value is escaped and only its first occurrence is replaced,
                                // so regex symbols in the code are matched literally. Example:
                                // width 5 turns x into (x).substr(0,5) in JS or x[0,5] in Ruby.
                                Regex r = new Regex(Regex.Escape(tailStr));

                                if (jsMode)
                                {
                                    newLineStr = r.Replace(line, string.Format("({0}).substr(0,{1})", tailStr, truncWidth), 1);
                                }
                                else
                                {
                                    newLineStr = r.Replace(line, string.Format("{0}[0,{1}]", tailStr, truncWidth), 1);
                                }
                            }
                        }


                        // Blank lines were dropped by the split, and every kept line ends with
                        // "\n" whatever its original line ending was.
                        modLineStr = modLineStr + newLineStr + "\n";
                    }

                    modDataflowStrList.Add(modLineStr);
                }
            }
            catch (ArgumentOutOfRangeException aorexc)
            {
                MessageBox.Show(aorexc.ToString(), "Bad index value encountered in ModifyDF().", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException anexc)
            {
                MessageBox.Show(anexc.ToString(), "A null 'old value' String.Replace Argument was encountered in ModifyDF().", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException anexc)
            {
                MessageBox.Show(anexc.ToString(), "An empty 'old value' String.Replace Argument was encountered in ModifyDF().", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            // If an exception occurs, the list returned holds only the entries finished before the
            // error.
            return modDataflowStrList;
        }

        /// <summary>
        /// Returns a ruby or JS conditional if the selected profile
        /// has one and the current condList index is one of them.
        /// </summary>
        /// <param name="profileTag">SOLE PROPRIETOR, SPOUSE, etc.</param>
        /// <param name="condList">Conditional List with tag name or just section name.</param>
        /// <returns>Conditional script or null.</returns>
        public CondExp GetCond(string profileTag, ListBox condList)
        {
            CondExp gc = null;

            if (retMode == retrieverMode.retrieveJS)
            {
                // JS mode fetches the selected condition by its list text, while Ruby mode uses
                // fixed strings chosen by profile and selected index. Both assume an item is
                // selected.
                string jsScript = GetJSSpecialCode(condList.SelectedItem.ToString());

                if (!string.IsNullOrEmpty(jsScript))
                {
                    gc = new CondExp(jsScript + "\n", null);
                }
            }
            else if (retMode == retrieverMode.retrieveRuby)
            {
                switch (profileTag)
                {
                    case "SPOUSE":
                        switch (condList.SelectedIndices[0])
                        {
                            case 0:
                                // Each Ruby condition ends with a blank line so the code that
                                // follows starts on its own line.
                                gc = new CondExp("if (!individual.married_joint.strip.empty?)\n\n", null);
                                break;
                            case 1:
                                gc = new CondExp("if (!individual.married_separate.strip.empty?)\n\n", null);
                                break;
                            case 2:
                                gc = new CondExp("if (!(individual.married_joint + individual.married_separate).strip.empty?)\n\n", null);
                                break;
                        }
                        break;
                    case "SOLE PROPRIETOR":
                        if (condList.SelectedIndices[0] == 0)
                        {
                            gc = new CondExp("if (!individual.business_name.strip.empty?)\n\n", null);
                        }
                        break;
                }
            }
            

            return gc;
        }

        /// <summary>
        /// Retrieve the Selection List's dataflow code into the
        /// Dataflow Code window at the caret, replacing a selection.
        /// Inside a Dependents or Officers group the code is repeated
        /// once per dependent or officer, shifted by the Box Offset.
        /// A selected condition wraps the retrieved code.
        /// </summary>
        public void RetrieveDataflow()
        {
            string retrieveStr = "";
            string blockType = null;
            int numBlocks = 1;
            int boxOffsetValue = 0;
            CondExp expInfo = null;

            List<string> dfStrList = ModifyDf(dfObjectList);

            if (dfStrList.Count == 0)
            {
                ProcessErrors("Error!", 16, "ModifyDf(dfObjectList)  \n\n  Which was called from:\n\n  RetrieveDataflow()");
                retrieveText.Focus();
                return;
            }

            if (tagListLocked)
            {
                if (Regex.IsMatch(mnemonic, @"^IND\|DEPENDENTS"))
                {
                    numBlocks = numDependents;
                    blockType = "dependent";
                }
                else
                {
                    numBlocks = Regex.IsMatch(mnemonic, @"^EQU SUCCESSOR\|") ? numEquSuccOfficers : numEquPredOfficers;
                    blockType = "officer";
                }

                if (boxOffsetEntry.Text.Length > 0)
                {
                    // The same check as the truncation width: one to three digits.
                    if (!Regex.IsMatch(boxOffsetEntry.Text, @"^\d{1,3}$"))
                    {
                        ProcessErrors("Error!", 13, boxOffsetEntry.Text, "Box Offset");
                        boxOffsetEntry.Select();
                        return;
                    }

                    int.TryParse(boxOffsetEntry.Text, out boxOffsetValue);
                }

                if (numBlocks > 1 && boxOffsetValue == 0)
                {
                    ProcessErrors("Error!", 8, blockType);
                    boxOffsetEntry.Select();
                    return;
                }

                if (numBlocks == 1 && boxOffsetValue > 0)
                {
                    ProcessErrors("Warning!", 9, blockType);
                    boxOffsetValue = 0;
                }
            }

            if (condList.SelectedIndices.Count > 0)
            {
                expInfo = GetCond(profileTag, condList);
            }

            // Inside a condition the code is indented and the closing line follows the last
            // block directly.
            retrieveStr = DoCommonBlocks(retrieveStr, numBlocks, expInfo != null, expInfo != null, boxOffsetValue, dfStrList, blockType);

            if (expInfo != null)
            {
                retrieveStr = expInfo.IfStr + retrieveStr + (expInfo.ElseStr ?? "") +
                              string.Format("{0}\n", retMode == retrieverMode.retrieveJS ? "}" : "end");
                condList.ClearSelected();
            }

            retrieveText.SelectedText = retrieveStr;
            retrieveText.Focus();
        }

        /// <summary>
        /// Retrieve and or recombine boxes for the dependents or officers
        /// option.
        /// </summary>
        /// <param name="retrieveStr">Our running text string for reterieval.</param>
        /// <param name="numBlocks">Number of blocks to retrieve this pass.</param>
        /// <param name="noExtraLine">Don't attach a trailing line.</param>
        /// <param name="doCond">Are we also getting a have_whatever conditional?</param>
        /// <param name="boxOffsetValue">the box offset used to renumber the boxes for a multi-retrieval.</param>
        /// <param name="dfStrList">The List containing the dataflow to be retrieved.</param>
        /// <param name="blockType">String to indicate if we are retrieving dependents or officers.</param>
        /// <returns>A modified retrieveStr.</returns>
        public string DoCommonBlocks(string retrieveStr, int numBlocks, bool noExtraLine, bool doCond, int boxOffsetValue, List<string> dfStrList, string blockType)
        {
            List<string> retrieveStrList = new List<string>();
            string[] line;
            string outputStr = "";
            int lineCounter, endCount;
            
            // Get a list of all our retrieved lines, including the conditional script, if there is one.
            for (int i = 0; i < dfStrList.Count; ++i)
            {
                if (doCond)
                {
                    line = dfStrList[i].Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string l in line)
                    {
                        // When a condition wraps the block, every line is indented one tab so it
                        // sits inside the conditional.
                        retrieveStrList.Add(String.Format("\t{0}\n", l));       // Add extra indentation to JS command.
                    }
                }
                else
                {
                    retrieveStrList.Add(dfStrList[i]);
                }

                retrieveStrList.Add("\n");
            }

            // Generate the retrieval script for any selected box.
            lineCounter = 0;
            // endCount is the index of the very last line over all passes. Example: 3 lines in 2
            // blocks gives 6.
            endCount = numBlocks * retrieveStrList.Count;

            for (int loopNum = 1; loopNum <= numBlocks; ++loopNum)
            {
                for (int j = 0; j < retrieveStrList.Count; ++j)
                {
                    ++lineCounter;

                    // The final separator line is skipped only when it is the last line overall
                    // and noExtraLine is set.
                    if (lineCounter == endCount && retrieveStrList[j] == "\n" && noExtraLine)
                    {
                        break;
                    }

                    if (blockType == "dependent")
                    {
                        outputStr = retrieveStrList[j].Replace("dependent#", String.Format("dependent{0}", loopNum));
                    }
                    else
                    {
                        outputStr = retrieveStrList[j].Replace("officer#", String.Format("officer{0}", loopNum));
                    }

                    Regex reg = new Regex(@"box\d+_\d+|box\d+");
                    // Each pass shifts box numbers by the offset times the pass index. Example:
                    // offset 10 on the third pass shifts box5_3 to box5_23.
                    outputStr = reg.Replace(outputStr, new MatchEvaluator(m => NewBoxNum(m, boxOffsetValue * (loopNum - 1))));

                    retrieveStr = retrieveStr + outputStr;
                }
            }

            return retrieveStr;
        }

        /// <summary>
        /// A helper function for DoCommonBlocks.
        /// </summary>
        /// <param name="match">A matched regex string like box##_## or box###.</param>
        /// <param name="offset">A number to add to the second part of <paramref name="match"/>.</param>
        /// <returns>A string of the form 'boxX_Y'.</returns>
        public string NewBoxNum(Match match, int offset)
        {
            int newNum;
            string[] s;

            if (shortBoxNumCheckBox.Checked)
            {
                s = match.Value.Split('x');
                int.TryParse(s[1], out newNum);
                return String.Format("{0}x{1}", s[0], (newNum + offset));
            }
            else
            {
                s = match.Value.Split('_');
                int.TryParse(s[1], out newNum);
                // The number after the underscore is changed and the prefix is kept. A suffix that
                // cannot be parsed counts as 0.
                return String.Format("{0}_{1}", s[0], (newNum + offset));
            }
        }

        public int CountNewLines(ref string str)
        {
            int lines = 0;
            int pos = 0;
            // Each search starts one past the last newline found, so every newline is counted
            // once. Example: "a\nb\n" gives 2.
            while ((pos = str.IndexOf('\n', pos)) != -1)
            {
                lines++;
                pos++;
            }
            return lines;
        }

        public void EnteringCommonBlockProcessing(string blockName)
        {
            string[] procArray = new string[] { };
            string[] subArray = new string[] { };
            string offset = "";
            int numBlocks = 1;

            switch (blockName)
            {
                case "IND|DEPENDENTS":
                    // The current list is saved as the parent profile's list before the block view
                    // replaces the tag list.
                    indivMnemonicList = dfObjectList;  // Really need to know when we leave IND|.
                    procArray = indivDepProcArray;
                    subArray = indivDepArray;
                    numBlocks = numDependents;
                    offset = indivDepOffset;
                    break;
                case "EQU SUCCESSOR|OFFICERS":
                    equSuccMnemonicList = dfObjectList;
                    procArray = equOfficerTagArray;
                    subArray = equOfficerSubTagArray;
                    numBlocks = numEquSuccOfficers;
                    offset = equSuccOfficOffset;
                    break;
                case "EQU PREDECESSOR|OFFICERS":
                    equPredMnemonicList = dfObjectList;
                    procArray = equOfficerTagArray;
                    subArray = equOfficerSubTagArray;
                    numBlocks = numEquPredOfficers;
                    offset = equPredOfficOffset;
                    break;
            }

            // Copy over the correct string arrays.
            tagList.Items.Clear();

            foreach (string proc in procArray)
            {
                tagList.Items.Add(proc);
            }

            foreach (string sub in subArray)
            {
                subTagList.Items.Add(sub);
            }

            // Turn on dependent or officer specific items.
            boxOffsetPanel.Enabled = true;
            boxOffsetEntry.Text = offset;

            // Keep the Selection List locked.
            tagListLocked = true;

            // Insert TAG based on var "numDependents" or "numOfficers".
            tagList.SelectedIndex = numBlocks - 1;
        }

        public void LeavingCommonBlockProcessing(string blockName)
        {
            switch (blockName)
            {
                case "IND|DEPENDENTS":
                    // The block's list and offset are saved so they are restored the next time
                    // this block is entered.
                    indivDepMnemonicList = dfObjectList;
                    indivDepOffset = boxOffsetEntry.Text;
                    break;
                case "EQU SUCCESSOR|OFFICERS":
                    equSuccOffMnemonicList = dfObjectList;
                    equSuccOfficOffset = boxOffsetEntry.Text;
                    break;
                case "EQU PREDECESSOR|OFFICERS":
                    equPredOffMnemonicList = dfObjectList;
                    equPredOfficOffset = boxOffsetEntry.Text;
                    break;
            }

            tagListLocked = false;
            boxOffsetEntry.Clear();
            boxOffsetPanel.Enabled = false;
            renumTruncPanel.Enabled = false;
            retrieveText.Select();
        }

        public void DisplayMnemonicList(string listId)
        {
            switch (listId)
            {
                case "equifax":
                    // This profile always starts with a new empty list, so earlier entries are not
                    // kept.
                    dfObjectList = new List<DataFlow>();
                    break;
                case "equGen":
                    dfObjectList = equGenMnemonicList;
                    break;
                case "equSucc":
                    dfObjectList = equSuccMnemonicList;
                    break;
                case "equSuccOff":
                    dfObjectList = equSuccOffMnemonicList;
                    break;
                case "equPred":
                    dfObjectList = equPredMnemonicList;
                    break;
                case "equPredOff":
                    dfObjectList = equPredOffMnemonicList;
                    break;
                case "equState":
                    dfObjectList = equStateMnemonicList;
                    break;
                case "entity":
                    dfObjectList = entityMnemonicList;
                    break;
                case "individual":
                    dfObjectList = indivMnemonicList;
                    break;
                case "indivDep":
                    dfObjectList = indivDepMnemonicList;
                    break;
                case "preparer":
                    dfObjectList = prepMnemonicList;
                    break;
                case "fiduciary":
                    dfObjectList = fidMnemonicList;
                    break;
                default:
                    break;
            }

            renumList.Items.Clear();
            mnemonicListBox.Items.Clear();
            dfObject = null;

            string line, boxStr, newPostNum;
            int postNum;

            foreach (DataFlow dfo in dfObjectList)
            {
                line = "";

                for (int i = 0; i < dfo.NewBoxNum.Count; ++i)
                {
                    string s = dfo.NewBoxNum[i];

                    if (shortBoxNumCheckBox.Checked)
                    {
                        // With shortBoxNumCheckBox on, only the part after the last underscore is
                        // shown.
                        boxStr = s.Substring(s.LastIndexOf('_') + 1);
                    }
                    else
                    {
                        boxStr = dfo.NewBoxNum[i];
                    }

                    // A truncation value of "0" is not shown.
                    if (int.TryParse(dfo.BoxWidth[i], out postNum) && postNum > 0)
                    {
                        newPostNum = String.Format("[{0}]", postNum);
                    }
                    else
                    {
                        newPostNum = "";
                    }

                    line = line + String.Format("{0}{1} ", boxStr, newPostNum);
                }

                mnemonicListBox.Items.Add(String.Format("{0}|| {1}", line, dfo.Mnemonic));
            }
        }

        public void ChangeProfile(string newProfile)
        {
            string[] profileArray = new string[] { };

            // The list being left is saved under the current mnemonic's prefix before switching.
            // The OFFICERS and DEPENDENTS checks come before their general prefixes because they
            // also match those prefixes.
            if (!string.IsNullOrEmpty(mnemonic))
            {
                if (Regex.IsMatch(mnemonic, @"^IND\|DEPENDENTS"))
                {
                    LeavingCommonBlockProcessing("IND|DEPENDENTS");
                }
                else if (Regex.IsMatch(mnemonic, @"^IND\|"))
                {
                    indivMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU SUCCESSOR\|OFFICERS"))
                {
                    LeavingCommonBlockProcessing("EQU SUCCESSOR|OFFICERS");
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU SUCCESSOR\|"))
                {
                    equSuccMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU PREDECESSOR\|OFFICERS"))
                {
                    LeavingCommonBlockProcessing("EQU PREDECESSOR|OFFICERS");
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU PREDECESSOR\|"))
                {
                    equPredMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU GENERAL\|"))
                {
                    equGenMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^EQU STATE LIST\|"))
                {
                    equStateMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^ENT\|"))
                {
                    entityMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^FID\|"))
                {
                    fidMnemonicList = dfObjectList;
                }
                else if (Regex.IsMatch(mnemonic, @"^PRE\|"))
                {
                    prepMnemonicList = dfObjectList;
                }
            }

            // Do per profile items.
            switch (newProfile)
            {
                case "Entity":
                    mnemonic = "ENT|";
                    DisplayMnemonicList("entity");
                    profileArray = entProfileArray;
                    break;
                case "Equifax":
                    DisplayMnemonicList("equifax");
                    mnemonic = "EQU|";
                    profileArray = equProfileArray;
                    break;
                case "Fiduciary":
                    mnemonic = "FID|";
                    DisplayMnemonicList("fiduciary");
                    profileArray = fidProfileArray;
                    break;
                case "Individual":
                    mnemonic = "IND|";
                    DisplayMnemonicList("individual");
                    profileArray = indivProfileArray;
                    break;
                case "Preparer":
                    mnemonic = "PRE|";
                    DisplayMnemonicList("preparer");
                    profileArray = preProfileArray;
                    break;
                default:
                    break;
            }

            SetupProfile(newProfile, profileLabel, tagList, subTagList, subTagCombList, manipList, condList, formBoxListBox, profileArray);
            // The profile field is set only after setup, so setup sees the new value only through
            // its profile parameter.
            profile = newProfile;
            retrieveText.Select();
        }
    }
}
