/*
 * Handles the form's editing and mode events around the retrieveText box: wrapping selected lines
 * in a conditional block, swapping one box reference for a listed name, switching between
 * retrieval and conversion modes, saving the default mode and copying the text out. Conditional
 * wrapping takes its opening and optional else text from GetCond and closes with a brace or end
 * depending on retMode. Every mode change passes through ProcessMode, which keeps retMode,
 * prevRetrieveMode, the menu check marks and the globals button text in step. The saved default
 * mode is read back in Form1_Load. Input problems are reported through ProcessErrors with a
 * numeric code.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Windows.Forms;
using Ionic.Zip;
using System.Configuration;



namespace CodeRetrieverDataflow
{
   public partial class Form1 : Form
   {
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void condButton_Click(object sender, EventArgs e)
      {
         var selText     = "";
         var condExp     = "";
         var condLines   = new string[] { };
         CondExp expInfo = null;

         // With no conditions listed the handler only hands focus back to retrieveText.
         if (condList.Items.Count > 0)
         {

            if (condList.SelectedIndices.Count > 0)
            {
               selText = retrieveText.SelectedText;

               if (selText.Length > 0)
               {
               
                  // check to see if it's "good"
                  if (  !GoodSelection(ref selText)  )
                  {
                     return;
                  }

                  expInfo = GetCond(profileTag, condList);
                  if (expInfo == null)
                  {
                     ProcessErrors("Error! Tell Morgan!!", 14,
                               string.Format("GetCond(\"{0}\", condList)  \n\n" +
                                              "  Which was called from:\n\n" +
                                              "  condButton_Click()", profileTag));

                     retrieveText.Focus();   // control appears to be stuffed
                                             // set focus to where user may
                                             // find something to work with
                     return;
                  }

                  condExp = expInfo.IfStr;

                  // add a space before each \n
                  var re = new Regex("\\n");
                  // Padding every newline with a space keeps blank lines as single-space entries,
                  // so RemoveEmptyEntries in the split below drops only the empty piece after the
                  // last newline; for example "a\n\nb\n" becomes "a \n \nb \n" and splits into "a
                  // ", " ", "b ".
                  selText = re.Replace(selText, " \n");

                  condLines = selText.Split(new string[] { Environment.NewLine, "\n" },
                                            StringSplitOptions.RemoveEmptyEntries);

                  foreach (var line in condLines)
                  {
                     // Each line gets one leading tab and its own newline, so the example adds
                     // "\ta \n\t \n\tb \n" after IfStr.
                     condExp += string.Format("\t{0}\n", line);
                  }

                  if (expInfo.ElseStr !=  null)
                  {
                     condExp += expInfo.ElseStr;
                  }

                  // close the conditional block
                  condExp += string.Format("{0}\n", retMode == retrieverMode.retrieveJS? "}" : "end");

                  // remove the space before each \n
                  re = new Regex(@" \" + "\n");
                  // This pattern matches a space followed by a newline and undoes the padding,
                  // turning the example into "\ta\n\t\n\tb\n"; it also strips one space before any
                  // newline that came from IfStr or ElseStr.
                  condExp = re.Replace(condExp, "\n");
                  
                  // Assigning SelectedText replaces the original selection in place with the whole
                  // block, and the chosen condition is then deselected for the next use.
                  retrieveText.SelectedText = condExp;

                  condList.ClearSelected();
               }
               else
               {
                  ProcessErrors("Error!", 12);
               }
            
            }
            else
            {
               ProcessErrors("Error!", 15);
            }
         
         }
         retrieveText.Focus();
      }

      // A selection may start only where a line starts and end only where a line ends, leaving
      // out nothing but blanks on its first and last lines.
      private bool GoodSelection(ref string selText)
      {
         // The text from the last newline before the selection up to its start must be blanks
         // only; for a selection starting at the beginning of a line it is empty.
         var before = retrieveText.Text.Substring(0, retrieveText.SelectionStart);
         before = before.Substring(before.LastIndexOf('\n') + 1);

         // A selection ending in a newline already finishes its line, so nothing after it is
         // checked; otherwise the rest of the current line after the selection must be blank.
         var after = selText.EndsWith("\n") ? "" :
                     retrieveText.Text.Substring(retrieveText.SelectionStart + retrieveText.SelectionLength).Split('\n')[0];

         if (before.Trim().Length > 0 || after.Trim().Length > 0)
         {
            ProcessErrors("Error!", 1);
            return false;
         }

         return true;
      }

      private void renumBoxButton_Click(object sender, EventArgs e)
      {
         if (retrieveText.SelectedText.Length > 0)
         {
            // Exactly one box token in the selection and exactly one chosen list item are both
            // required, so there is a single replacement with a single source.
            if (  Regex.Matches(retrieveText.SelectedText, "box\\d+_\\d+|box\\d+").Count != 1 ||
                  formBoxListBox.SelectedIndices.Count != 1    )
            {
               ProcessErrors("Error!", 10);
            }
            else
            {   // stuff appears ok 
                
                // The underscore form is tried first, so "box3_2" is matched whole instead of as
                // "box3" followed by "_2"; with "box7" selected it becomes "box7".
                var re = new Regex("box\\d+_\\d+|box\\d+");

                retrieveText.SelectedText = re.Replace(  retrieveText.SelectedText,
                                                         formBoxListBox.GetItemText( formBoxListBox.SelectedItem )  );

            }

         }
         else 
         {
            ProcessErrors("Error!", 10);
         }

         retrieveText.Focus();
      }

      private void condResetButton_Click(object sender, EventArgs e)
      {
         condList.ClearSelected();
      }

      private void Form1_Load(object sender, EventArgs e)
      {
         Text = Application.ProductName + " " + Application.ProductVersion;

         // setup retrieve text source
         SetXmlDocument(xmlFile);

         // Setup retrieve mode

         var defMode = Properties.Settings.Default.DefaultMode;

         // A saved Ruby mode only shows a prompt and sets no mode; the switch below acts on the
         // value "retrieveJS" alone.
         if (defMode.Contains("Ruby"))
         {
            MessageBox.Show("Switch to JS and make it default");
         }

         switch (defMode) {
            case "retrieveJS":
               ModeSetRetJS();
               prevRetrieveMode = retrieverMode.retrieveJS;
               break;
         }
      }

      /// <summary>
      /// Sets the JS mode state but not prevRetrieveMode, which each caller assigns itself.
      /// </summary>
      private void ModeSetRetJS()
      {
         retMode = retrieverMode.retrieveJS;
         retrieveJSCodeToolStripMenuItem.Checked = true;
         retrieveRubyCodeToolStripMenuItem.Checked = false;
         convertRubyToJSToolStripMenuItem.Checked = false;
         // In JS mode the globals button only says whether a conversion declares its variables.
         generateGlobalsButton.Text = "Gen Variables: OFF";
      }

      /// <summary>
      /// For each of the three modes exactly one of the three mode menu items ends up checked.
      /// </summary>
      private void ProcessMode(retrieverMode mode)
      {
         if (mode == retrieverMode.retrieveJS)
         {
            ModeSetRetJS();
            prevRetrieveMode = mode;
            return;
         }

         retMode = mode;
         retrieveJSCodeToolStripMenuItem.Checked = false;
         retrieveRubyCodeToolStripMenuItem.Checked = (mode == retrieverMode.retrieveRuby);
         convertRubyToJSToolStripMenuItem.Checked = (mode == retrieverMode.convertRubyToJS);

         if (mode == retrieverMode.retrieveRuby)
         {
            generateGlobalsButton.Text = "Generate Globals";
            prevRetrieveMode = mode;
         }
         else
         {
            // The Ruby code is read from the clipboard; prevRetrieveMode keeps the retrieve mode
            // that was left.
            var converter = new DataFlowConverter.ConvertRuby(ref xmlDocument,
                                                              generateGlobalsButton.Text == "Gen Variables: ON");
            // The flag given to the converter is true only when the button text reads exactly "Gen
            // Variables: ON"; a null convertStr leaves retrieveText unchanged.
            converter.DoConversion();

            if (converter.convertStr != null)
            {
               retrieveText.Text = converter.convertStr;
            }
         }
      }

      private void convertRubyToJSToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Choosing the conversion item while already converting does nothing, so no second
         // conversion runs; the two retrieve items always rerun ProcessMode.
         if (retMode == retrieverMode.convertRubyToJS)
         {
            // do nothing
         }
         else
            ProcessMode(retrieverMode.convertRubyToJS);
      }

      private void retrieveRubyCodeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ProcessMode(retrieverMode.retrieveRuby);
      }

      private void retrieveJSCodeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ProcessMode(retrieverMode.retrieveJS);
      }

      private void setCurrentModeAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // The enum name is stored, for example "retrieveJS", which Form1_Load's switch matches;
         // "retrieveRuby" and "convertRubyToJS" both contain "Ruby" and bring up its prompt at the
         // next start.
         Properties.Settings.Default.DefaultMode = retMode.ToString();
         Properties.Settings.Default.Save();
      }

      private void dataFlowCodeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Surrounding whitespace is trimmed before the text goes on the clipboard.
         Clipboard.SetText(retrieveText.Text.Trim());
      }

   }
}
