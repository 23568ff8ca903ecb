/*
 * Shared base for the form tests. Each test class gets its own temporary folder, and the process
 * environment is pointed at it before any form is built. Forms are created through NewForm and
 * recorded so Dispose can release them before the folder is deleted. The static helpers reach
 * private controls by field name through reflection, then drive them as a user would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LandeNex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandeNex.Tests
{
    /// <summary>
    /// Keeps the program's data in a temporary folder and disposes every form it creates, whose
    /// tray icon would otherwise crash the test host at exit.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected const string Server = "127.0.0.1";
        protected const string User = "landenex-test";
        protected const string Password = "landenex-test-pw";

        protected readonly string Temp = Path.Combine(Path.GetTempPath(), "landenex-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> forms = new List<Form>();

        protected FormTest()
        {
            Directory.CreateDirectory(Temp);
            // The variable is process-wide, so parallel test runs are switched off for the
            // assembly.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp);
        }

        /// <summary>
        /// The path where the tests expect the saved jobs to appear inside Temp.
        /// </summary>
        protected string DataFile => Path.Combine(Temp, "LandeNex", "Data.xml");

        /// <summary>A new form, shown as Application.Run shows it, then opened from its tray menu.</summary>
        protected formLandeNex NewForm()
        {
            var form = new formLandeNex();
            forms.Add(form);
            form.Show();
            // Clicking Configure makes the window normal and visible, as StartTests checks.
            Get<ToolStripMenuItem>(form, "tsmiConfigure").PerformClick();
            return form;
        }

        /// <summary>
        /// Looks up a private instance field of formLandeNex. GetField returns null for a wrong
        /// name, so a misspelt control fails with a NullReferenceException instead of a clear
        /// message.
        /// </summary>
        protected static T Get<T>(Form form, string name) =>
            (T)typeof(formLandeNex).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        protected static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        /// <summary>
        /// GetError returns an empty string when no error is set, so tests compare against "" to
        /// tell a marked field from a clean one.
        /// </summary>
        protected static string Error(Form form, string control) =>
            Get<ErrorProvider>(form, "errorProvider").GetError(Get<Control>(form, control));

        /// <summary>Fills the settings fields as a user would after Add or Edit.</summary>
        protected static void Fill(Form form, string description, string local, string remote, string filter,
            string remoteaction = "Overwrite", string localaction = "Copy", string backup = "",
            bool enable = true, string password = Password, int seconds = 3)
        {
            Get<TextBox>(form, "txtDescription").Text = description;
            Get<TextBox>(form, "txtServer").Text = Server;
            Get<TextBox>(form, "txtUser").Text = User;
            Get<TextBox>(form, "txtPassword").Text = password;
            Get<TextBox>(form, "txtLocalFolder").Text = local;
            Get<TextBox>(form, "txtRemoteFolder").Text = remote;
            Get<TextBox>(form, "txtFileFilter").Text = filter;
            // Only the time part carries the interval. With the default seconds = 3 the picker
            // holds 00:00:03.
            Get<DateTimePicker>(form, "dtInterval").Value = new DateTime(2021, 10, 28, 0, 0, seconds);
            Get<ComboBox>(form, "cbRemoteAction").Text = remoteaction;
            Get<ComboBox>(form, "cbLocalAction").Text = localaction;
            // The backup box is ticked only when a path is given, so the default "" leaves local
            // backup off.
            Get<CheckBox>(form, "chkbLocalbackup").Checked = backup != "";
            Get<TextBox>(form, "txtLocalBackup").Text = backup;
            Get<CheckBox>(form, "chkbEnable").Checked = enable;
        }

        /// <summary>
        /// Takes no seconds argument, so every job added this way runs on the 3-second interval.
        /// </summary>
        protected static void AddJob(Form form, string description, string local, string remote, string filter,
            string remoteaction = "Overwrite", string localaction = "Copy", string backup = "",
            bool enable = true, string password = Password)
        {
            Click(form, "btnAdd");
            Fill(form, description, local, remote, filter, remoteaction, localaction, backup, enable, password);
            Click(form, "btnSave");
        }

        protected string NewFolder(string name)
        {
            string path = Path.Combine(Temp, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public void Dispose()
        {
            // Forms are disposed before the folder is deleted, so nothing is still open under Temp
            // during the recursive Delete.
            foreach (Form form in forms) form.Dispose();
            Directory.Delete(Temp, true);
        }
    }
}
