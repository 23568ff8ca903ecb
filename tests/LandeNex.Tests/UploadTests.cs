/*
 * Uploads files through the form's own timer handler, called directly, to a local SFTP server.
 * Each test makes local, backup and remote folders under Temp and adds jobs through the settings
 * panel. Then it checks the remote and local folders and the log's text and colour.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace LandeNex.Tests
{
    /// <summary>Uploads to the sshd that tests/sshd.sh starts on 127.0.0.1:22.</summary>
    public class UploadTests : FormTest
    {
        private readonly string local, remote, backup;

        public UploadTests()
        {
            local = NewFolder("local");
            backup = NewFolder("backup");
            remote = NewFolder("remote");
            // Opens the remote folder to all users, so the SFTP login can write into a folder the
            // test runner created.
            Process.Start("chmod", "777 " + remote).WaitForExit();
        }

        /// <summary>One tick of the form's timer.</summary>
        private static void Tick(Form form) =>
            typeof(formLandeNex).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>Makes every job due, then ticks.</summary>
        private static void RunNow(Form form)
        {
            // A tick evidently moves a job's start time ahead by its interval, so a second tick
            // within 3 seconds does nothing. Back-dating every row by one second lets each RunNow
            // upload again.
            foreach (DataRow row in Get<DataSet>(form, "ds").Tables[0].Rows) row["starttime"] = DateTime.Now.AddSeconds(-1);
            Tick(form);
        }

        private static RichTextBox Log(Form form) => Get<RichTextBox>(form, "rtxtLog");

        private static bool IsRed(RichTextBox log, string entry)
        {
            // Checks only the first occurrence of the entry and fails if it is absent.
            int start = log.Text.IndexOf(entry);
            Assert.True(start >= 0, "log holds " + entry);
            log.Select(start, entry.Length);
            return log.SelectionColor.ToArgb() == Color.Red.ToArgb();
        }

        /// <summary>
        /// Sorted so asserts compare names in a fixed order, whatever order the file system lists
        /// them in.
        /// </summary>
        private string[] Names(string folder) => Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        [Fact]
        public void DatestampMoveAndBackupUploadTheMatchingFiles()
        {
            File.WriteAllText(Path.Combine(local, "a.csv"), "1;2");
            File.WriteAllText(Path.Combine(local, "b.csv"), "3;4");
            // The *.csv filter leaves c.txt untouched.
            File.WriteAllText(Path.Combine(local, "c.txt"), "text");
            var form = NewForm();
            AddJob(form, "job", local, remote, "*.csv", "Rename with datestamp", "Move", backup);
            Tick(form);

            string[] uploaded = Names(remote);
            Assert.Equal(2, uploaded.Length);
            Assert.Matches(@"^a_\d{8}_\d{6}\.csv$", uploaded[0]);
            Assert.Matches(@"^b_\d{8}_\d{6}\.csv$", uploaded[1]);
            Assert.Equal("1;2", File.ReadAllText(Path.Combine(remote, uploaded[0])));
            // Move removes the uploaded files locally; backup keeps the originals under their own
            // names.
            Assert.Equal(new[] { "c.txt" }, Names(local));
            Assert.Equal(new[] { "a.csv", "b.csv" }, Names(backup));
            // The label names the job that was last polled.
            Assert.Equal("job", Get<Label>(form, "lblpollingtarget").Text);
        }

        [Fact]
        public void OverwriteAndCopyKeepTheNameAndTheFileOnlyWhenDue()
        {
            File.WriteAllText(Path.Combine(local, "a.csv"), "1;2");
            var form = NewForm();
            // The disabled job is skipped; only "on" uploads.
            AddJob(form, "off", local, remote, "*.csv", enable: false);
            AddJob(form, "on", local, remote, "*.csv");
            Tick(form);
            Assert.Equal(new[] { "a.csv" }, Names(remote));
            Assert.Equal(new[] { "a.csv" }, Names(local));

            File.Delete(Path.Combine(remote, "a.csv"));
            // Not due yet, so the deleted file is not sent again.
            Tick(form);
            Assert.Empty(Names(remote));
        }

        [Fact]
        public void AFailedConnectionOrAMissingFolderIsAlertedInRedAndTheNextJobStillRuns()
        {
            File.WriteAllText(Path.Combine(local, "a.csv"), "1;2");
            var form = NewForm();
            AddJob(form, "missing", Path.Combine(Temp, "missing"), remote, "*.csv");
            AddJob(form, "wrong", local, remote, "*.csv", password: "wrong");
            // The order puts two failing jobs before the working one, so the upload shows the loop
            // continues after errors.
            AddJob(form, "right", local, remote, "*.csv");
            Tick(form);

            Assert.Equal(new[] { "a.csv" }, Names(remote));
            Assert.True(IsRed(Log(form), "Unable to establish SFTP connection"));
            Assert.True(IsRed(Log(form), "Unable to read local folder"));
            // Only errors are red; a successful upload line is not.
            Assert.False(IsRed(Log(form), "Uploading :   a.csv"));
        }

        [Fact]
        public void AnEmptyFileIsAlertedOnceUntilItWasUploaded()
        {
            string file = Path.Combine(local, "a.csv");
            File.WriteAllText(file, "");
            var form = NewForm();
            AddJob(form, "job", local, remote, "*.csv", "Rename with datestamp", "Copy");
            // Trace: empty, alerted; empty again, not repeated; content, uploaded; emptied,
            // alerted again; empty, not repeated. That gives two alerts and one remote file, since
            // an empty file is never uploaded.
            RunNow(form);
            RunNow(form);
            File.WriteAllText(file, "1;2");
            RunNow(form);
            File.WriteAllText(file, "");
            RunNow(form);
            RunNow(form);

            Assert.Single(Names(remote));
            Assert.Equal(2, Regex.Matches(Log(form).Text, "a.csv Size = 0").Count);
            Assert.True(IsRed(Log(form), "Error copying file a.csv Size = 0"));
        }

        [Fact]
        public void TestWithAnEmptyFieldMarksItAndOpensNoDialog()
        {
            var form = NewForm();
            Click(form, "btnAdd");
            Fill(form, "job", local, remote, "*.csv");
            Get<TextBox>(form, "txtUser").Text = "";
            bool dialog = false;
            // A modal dialog would keep Click from returning until this timer closes it and sets
            // the flag.
            var watch = new Timer { Interval = 200 };
            watch.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    dialog = true;
                    open.Close();
                }
            };
            watch.Start();
            Click(form, "btnTest");
            // Runs any pending tick before the watch is disposed.
            Application.DoEvents();
            watch.Dispose();
            Assert.False(dialog);
            Assert.NotEqual("", Error(form, "txtUser"));
        }
    }
}
