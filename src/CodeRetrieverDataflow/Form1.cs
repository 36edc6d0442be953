/*
 * Lets the user load a list of form boxes, either from an XML file (optionally inside a .zip) or
 * from an RBW file, and shows each box's Box value in formBoxListBox, with the file name in the
 * list's label. Both loaders store the chosen file's folder in curDir, which is passed back to
 * GetFileName so the next file dialog starts there. The XML loader runs in three steps: it swaps a
 * .zip path for the path returned by ExtractXmlFileFromZipFile, builds formBoxList with
 * BuildBoxArrayXml, and then deletes that extracted file before filling the list. The profile menu
 * items call ChangeProfile only when the chosen name differs from the current profile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using System.IO.Compression;
using Ionic.Zip;
using Ionic.Zlib;

namespace CodeRetrieverDataflow
{
    public partial class Form1 : Form
    {
        #region Fields

        // Set while debugging the conversion; ConvertRuby.SetBlocks then converts nothing.
        public static bool debug = false;

        // The mnemonic being built from the lists, null until a profile is chosen.
        private string mnemonic = null;
        /// <summary>
        /// The profile menu handlers compare this against "Individual", "Entity", "Fiduciary",
        /// "Preparer" and "Equifax", so while it is null the first choice always calls
        /// ChangeProfile.
        /// </summary>
        private string profile = null;
        private string profileTag = "";
        // Set while the tag list shows a Dependents or Officers group.
        private bool tagListLocked = false;
        /// <summary>
        /// Starts empty and is set to the folder of each file the user picks, so each file dialog
        /// opens where the last one left off.
        /// </summary>
        private string curDir = "";
        /// <summary>
        /// Replaced as a whole on each load, and after a failed XML load it holds null.
        /// </summary>
        private List<FormBox> formBoxList = new List<FormBox>();

        // The Selection List's entries, and the entry being inserted or renumbered.
        private DataFlow dfObject = null;
        private List<DataFlow> dfObjectList = new List<DataFlow>();

        // Each profile, sub-profile and group keeps its own Selection List while another is shown.
        private List<DataFlow> indivMnemonicList = new List<DataFlow>();
        private List<DataFlow> indivDepMnemonicList = new List<DataFlow>();
        private List<DataFlow> entityMnemonicList = new List<DataFlow>();
        private List<DataFlow> fidMnemonicList = new List<DataFlow>();
        private List<DataFlow> prepMnemonicList = new List<DataFlow>();
        private List<DataFlow> equGenMnemonicList = new List<DataFlow>();
        private List<DataFlow> equSuccMnemonicList = new List<DataFlow>();
        private List<DataFlow> equSuccOffMnemonicList = new List<DataFlow>();
        private List<DataFlow> equPredMnemonicList = new List<DataFlow>();
        private List<DataFlow> equPredOffMnemonicList = new List<DataFlow>();
        private List<DataFlow> equStateMnemonicList = new List<DataFlow>();

        // How many dependents or officers a group retrieves, and the box offset of each group.
        private int numDependents = 1;
        private int numEquSuccOfficers = 1;
        private int numEquPredOfficers = 1;
        private string indivDepOffset = "";
        private string equSuccOfficOffset = "";
        private string equPredOfficOffset = "";

        private retrieverMode retMode = retrieverMode.retrieveRuby;
        private retrieverMode prevRetrieveMode = retrieverMode.retrieveRuby;

        // The dataflow data, shipped next to the program.
        private System.Xml.Linq.XDocument xmlDocument = null;
        /// <summary>
        /// Resolved against the program's base directory, so the file is found wherever the
        /// process's working directory happens to be.
        /// </summary>
        private string xmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dataflow.xml");

        #endregion

        public Form1()
        {
            // Builds the designer's controls, which every handler here relies on, so it must run
            // before any other member touches a control.
            InitializeComponent();
        }

        #region XML  file:

        /// <summary>
        /// Loads box numbers from an XML file, or from a .zip holding one, into formBoxList and the
        /// box list control.
        /// </summary>
        private void xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem_Click(object sender,
            EventArgs e)
        {
            string path;

            bool zippedFile = false;

            // A null or empty result skips the whole handler and leaves the current list and label
            // unchanged.
            path = GetFileName(curDir, "XML");

            if (!string.IsNullOrEmpty(path))
            {
                // The label is set and the list box is cleared before the file is read, so after
                // any later failure the list stays empty under the new file's name. Exceptions
                // here only raise a message box, and the handler carries on.
                try
                {
                    curDir = Path.GetDirectoryName(path);

                    form_box_list_label.Text = String.Format("{0} Box List",

                        Path.GetFileNameWithoutExtension(path).ToUpper());

                    formBoxListBox.Items.Clear();
                }
                catch (ArgumentException ae)
                {
                    MessageBox.Show(ae.ToString(), "Invalid Path parameter.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (PathTooLongException ptle)
                {
                    MessageBox.Show(ptle.ToString(), "The path parameter is longer than the system-defined maximum length.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }

                #region if .zip, extracts the .xml file

                try
                {
                    // The extension is lowercased before the comparison, so "Boxes.ZIP" is treated
                    // the same as "boxes.zip".
                    if (Path.GetExtension(path).ToLower() == ".zip")
                    {
                        zippedFile = true;

                        // From here on, path names the extracted file and not the archive. An
                        // empty result ends the handler with the list already cleared.
                        path = ExtractXmlFileFromZipFile(path);

                        if (string.IsNullOrEmpty(path))
                            return;
                    } // end if: (Path.GetExtension(path).ToLower() == ".zip")
                }
                catch (ArgumentException ae)
                {
                    MessageBox.Show(ae.ToString(), "Invalid Path string.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
                #endregion


                // A null return marks failure and is kept in formBoxList, so no box is listed.
                formBoxList = BuildBoxArrayXml(path);

                if (formBoxList == null)
                {
                    // Reports the failing path and this handler's name, and the extracted file, if
                    // any, is not deleted on this branch.
                    ProcessErrors("Error! Tell Robin!!", 14,
                        String.Format(

                            "BuildBoxArrayXml(\"{0}\")  \n\n\n  Which was called from:\n  xMLFiledocumentBoxNumbersAndBoxWidthsToolStripMenuItem_Click()",
                            path));
                }
                else
                {
                    #region if the .xml file was extracted from a .zip, deletes that .xml file

                    // Only true when the chosen file had a .zip extension, so a plain XML file the
                    // user picked is never deleted. Only the extracted copy at path is removed,
                    // not the archive.
                    if (zippedFile)
                    {
                        // Every delete failure shows a message box captioned with the path, but
                        // the boxes are still listed afterwards.
                        try
                        {
                            File.Delete(path);
                        }
                        catch (ArgumentException ae)
                        {
                            MessageBox.Show(ae.ToString(),
                                    String.Format("Can not delete {0}.", path),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        }
                        catch (DirectoryNotFoundException dnfe)
                        {
                            MessageBox.Show(dnfe.ToString(),
                                    String.Format("Can not delete {0}.", path),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        }
                        catch (IOException ioe)
                        {
                            MessageBox.Show(ioe.ToString(),
                                    String.Format("Can not delete {0}.", path),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        }
                        catch (NotSupportedException nsurc)
                        {
                            MessageBox.Show(nsurc.ToString(),
                                    String.Format("Can not delete {0}.", path),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        }
                        catch (UnauthorizedAccessException uac)
                        {
                            MessageBox.Show(uac.ToString(),
                                    String.Format("Can not delete {0}.", path),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.ToString());
                        }
                    } // end if: (zippedFile)

                    #endregion


                    // Boxes are added in the order of the list that BuildBoxArrayXml returned.
                    foreach (FormBox fb in formBoxList)
                        formBoxListBox.Items.Add(fb.Box);

                } // end else: if (formBoxList != null)

            } // end if: (!string.IsNullOrEmpty(path))

        }

        #endregion


        /// <summary>
        /// Loads the box numbers from an RBW file and lists the boxes.
        /// </summary>
        private void rBWFileBoxNumbersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same steps as the XML loader but has no .zip handling and no exception
            // handling, and it iterates whatever BuildBoxArrayRbw returns.
            string path = GetFileName(curDir, "RBW");

            if (!string.IsNullOrEmpty(path))
            {
                curDir = Path.GetDirectoryName(path);

                form_box_list_label.Text = String.Format("{0} Box List",
                    Path.GetFileNameWithoutExtension(path).ToUpper());

                formBoxListBox.Items.Clear();

                formBoxList = BuildBoxArrayRbw(path);

                foreach (FormBox fb in formBoxList)
                    formBoxListBox.Items.Add(fb.Box);
            }
        }

        
        private void individualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Choosing the profile that is already current does nothing, so ChangeProfile runs
            // only when the profile actually changes. The four handlers below follow the same
            // pattern.
            if (profile != "Individual")
                ChangeProfile("Individual");
        }

        private void entityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (profile != "Entity")
                ChangeProfile("Entity");
        }

        private void fiduciaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (profile != "Fiduciary")
                ChangeProfile("Fiduciary");
        }

        private void preparerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (profile != "Preparer")
                ChangeProfile("Preparer");
        }

        private void equifaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (profile != "Equifax")
                ChangeProfile("Equifax");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the application's message loop, which closes all of its open forms.
            Application.Exit();
        }
    }
}
