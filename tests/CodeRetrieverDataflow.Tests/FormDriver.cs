/*
 * Test runs in parallel are turned off for the assembly, because the tests share the static
 * Settings.Default and the X clipboard. Settings are set before each Form1 is built, and a UI
 * timer closes every message box and records its text. Get and Set reach the form's fields by
 * reflection. Click and Pick end by pumping messages, so the handlers have run before a test reads
 * any state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CodeRetrieverDataflow.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: it opens the form as Program does, clicks its buttons and
    /// menu items, picks list items, and reads and closes the message boxes the form shows.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        /// <summary>
        /// Found once for all tests: the nearest folder above the test binaries that holds a stubs
        /// folder.
        /// </summary>
        public static readonly string Repo = FindRepo();

        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also inside the modal loop of a shown
        /// message box. Every 50 ms it can close a box that would otherwise block the click that
        /// opened it.
        /// </summary>
        private readonly Timer dialogTimer = new Timer { Interval = 50 };

        public FormDriver(string defaultMode = "retrieveJS")
        {
            // RubyExe is application scoped and has no setter, so the indexer overrides it in
            // memory only, pointing it at the rubyw stub.
            Properties.Settings.Default.DefaultMode = defaultMode;
            Properties.Settings.Default["RubyExe"] = Path.Combine(Repo, "stubs", "rubyw");
            dialogTimer.Tick += (s, e) => CloseDialogs();
            // The timer starts before the form exists, so message boxes shown while the form opens
            // are closed too.
            dialogTimer.Start();
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : class
        {
            // GetField returns null for an unknown name, which makes this throw
            // NullReferenceException; a field of another type throws InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
        }

        public void Click(string name)
        {
            var control = Get<object>(name);
            // Menu items have PerformClick. Other controls get their protected OnClick invoked by
            // reflection, which raises Click directly.
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Selects the item of a list box whose text is <paramref name="item"/>.</summary>
        public void Pick(string list, string item)
        {
            var box = Get<ListBox>(list);
            var index = box.Items.IndexOf(item);
            Assert.True(index >= 0, string.Format("{0} has no item \"{1}\": {2}", list, item, string.Join(", ", box.Items.Cast<object>())));
            // In a multi-select list, SetSelected adds to the current selection rather than
            // replacing it.
            if (box.SelectionMode == SelectionMode.One)
                box.SelectedIndex = index;
            else
                box.SetSelected(index, true);
            Application.DoEvents();
        }

        /// <summary>Chooses a profile and walks the lists, one item of each list in turn.</summary>
        public void Build(string profile, params string[] items)
        {
            // The lowercased profile name names its menu item, so "Equifax" clicks
            // equifaxToolStripMenuItem.
            Click(profile.ToLower() + "ToolStripMenuItem");
            var lists = new[] { "tagList", "subTagList", "subTagCombList", "manipList" };
            // Items go to the lists by position, and a null skips a list; e.g. ("Individual",
            // "Spouse", "Address") picks in tagList and subTagList. More than four items run past
            // the array.
            for (var i = 0; i < items.Length; i++)
            {
                if (items[i] != null)
                    Pick(lists[i], items[i]);
            }
        }

        public string[] ListItems(string list)
        {
            return Get<ListBox>(list).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>The text of the last message box shown.</summary>
        public string LastMessage
        {
            // Null while no message box has been shown.
            get { return Messages.Count > 0 ? Messages[Messages.Count - 1] : null; }
        }

        private void CloseDialogs()
        {
            // OpenForms is copied first, because closing a form removes it from that collection
            // during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The private msgbox_text field holds the message; a type without that field
                    // has its window caption recorded instead.
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            }
        }

        /// <summary>Puts text on the X clipboard from a separate process, as an editor does.</summary>
        public static void CopyToClipboard(string text)
        {
            var xclip = Process.Start(new ProcessStartInfo("xclip", "-i -selection clipboard")
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            });
            xclip.StandardInput.Write(text);
            // Closing standard input tells xclip the text is complete before waiting for it to
            // exit.
            xclip.StandardInput.Close();
            xclip.WaitForExit();
        }

        public static string TempFile(string name, string text)
        {
            // A GUID in N format, 32 hex digits, makes each path unique while the given name stays
            // at the end, extension included.
            var path = Path.Combine(Path.GetTempPath(), "crdf-" + Guid.NewGuid().ToString("N") + "-" + name);
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            // The timer is stopped before the form is closed and disposed, and then the close
            // messages are pumped.
            dialogTimer.Stop();
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }

        private static string FindRepo()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
