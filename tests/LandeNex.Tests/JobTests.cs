/*
 * Tests adding, editing, deleting and reloading jobs through the settings panel. Each test
 * compares the form's in-memory table with a fresh read of the saved file. This shows whether a
 * change was saved or refused.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LandeNex.Tests
{
    public class JobTests : FormTest
    {
        /// <summary>
        /// The form keeps its jobs in the first table of its private DataSet.
        /// </summary>
        private static DataTable Table(Form form) => Get<DataSet>(form, "ds").Tables[0];

        private DataTable SavedTable()
        {
            var saved = new DataSet();
            // ReadSchema restores the column types from the file itself, so the saved table can be
            // read without the form.
            saved.ReadXml(DataFile, XmlReadMode.ReadSchema);
            return saved.Tables[0];
        }

        /// <summary>Clicks Delete and answers the message box it opens.</summary>
        private static void Delete(Form form, DialogResult answer)
        {
            // The confirmation box is modal, so Click blocks until the box closes. A Forms Timer
            // still ticks inside the box's message loop, finds the box by its caption and sets
            // DialogResult, and that closes it.
            var answerer = new Timer { Interval = 200 };
            answerer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Delete connection");
                if (box != null) box.DialogResult = answer;
            };
            answerer.Start();
            Click(form, "btnDelete");
            // Disposed only after Click returns, that is, after the box was answered.
            answerer.Dispose();
        }

        [Fact]
        public void SaveMarksEmptyFieldsAndShortIntervalsAndAddsNothing()
        {
            var form = NewForm();
            Click(form, "btnAdd");
            Fill(form, "job", Temp, "", "*.csv");
            // First refused save: server left empty.
            Get<TextBox>(form, "txtServer").Text = "";
            Click(form, "btnSave");
            Assert.NotEqual("", Error(form, "txtServer"));

            // Fill restores the server, which clears its mark. An interval of 2 seconds is
            // refused, so the minimum accepted here is 3.
            Fill(form, "job", Temp, "", "*.csv", seconds: 2);
            Click(form, "btnSave");
            Assert.Equal("", Error(form, "txtServer"));
            Assert.NotEqual("", Error(form, "dtInterval"));

            Fill(form, "job", Temp, "", "*.csv", backup: "");
            // Backup is ticked with an empty path; Fill unticks it for "", so this sets it again.
            Get<CheckBox>(form, "chkbLocalbackup").Checked = true;
            Click(form, "btnSave");
            Assert.NotEqual("", Error(form, "txtLocalBackup"));

            Assert.Empty(Table(form).Rows);
            // None of the three refused saves wrote a file.
            Assert.False(File.Exists(DataFile));
        }

        [Fact]
        public void JobsAreAddedEditedAndReadAgainAtStartAndAnUnreadableFileIsAlerted()
        {
            var form = NewForm();
            // A fresh form logs nothing when no data file exists yet.
            Assert.Equal("", Get<RichTextBox>(form, "rtxtLog").Text);
            AddJob(form, "first", Temp, "/in", "*.csv");
            Assert.Single(Table(form).Rows);
            Assert.Equal("first", SavedTable().Rows[0]["description"]);

            var grid = Get<DataGridView>(form, "dgvSettings");
            grid.CurrentCell = grid.Rows[0].Cells["description"];
            Click(form, "btnEdit");
            Assert.Equal("/in", Get<TextBox>(form, "txtRemoteFolder").Text);
            Get<TextBox>(form, "txtDescription").Text = "changed";
            Click(form, "btnSave");
            Assert.Equal("changed", SavedTable().Rows[0]["description"]);

            // A second form loads the saved file at start and shows only the edited job.
            var again = NewForm();
            Assert.Equal(new[] { "changed" }, Table(again).Rows.Cast<DataRow>().Select(r => r["description"]));
            var visible = Get<DataGridView>(again, "dgvSettings").Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText);
            Assert.Equal(new[] { "Active", "Local Backup", "Description", "SFTP Server", "Local folder", "File filter", "Interval" }, visible);
            // Rows.Count includes a blank new-row line when the grid allows adding, so 1 means
            // only the loaded job is listed.
            Assert.Equal(1, Get<DataGridView>(again, "dgvSettings").Rows.Count);

            // Truncated XML makes the next form start with an empty table and log the failure.
            File.WriteAllText(DataFile, "<main><settings>");
            var broken = NewForm();
            Assert.Empty(Table(broken).Rows);
            Assert.Contains("Unable to read saved jobs", Get<RichTextBox>(broken, "rtxtLog").Text);
        }

        [Fact]
        public void ASortedGridEditsAndDeletesTheSelectedJobAndDeleteAsksFirst()
        {
            var form = NewForm();
            AddJob(form, "first", Temp, "", "*.csv");
            AddJob(form, "second", Temp, "", "*.txt");
            var grid = Get<DataGridView>(form, "dgvSettings");
            // After a descending sort, grid row 0 is "second" while table row 0 is still "first".
            // Edit and Delete must follow the grid row, not its index in the table.
            grid.Sort(grid.Columns["description"], System.ComponentModel.ListSortDirection.Descending);
            grid.CurrentCell = grid.Rows[0].Cells["description"];
            Click(form, "btnEdit");
            Assert.Equal("*.txt", Get<TextBox>(form, "txtFileFilter").Text);
            Get<TextBox>(form, "txtDescription").Text = "third";
            Click(form, "btnSave");
            // The table keeps insertion order: "first", then "third" in place of "second".
            Assert.Equal(new[] { "first", "third" }, SavedTable().Rows.Cast<DataRow>().Select(r => r["description"]));
            // Still sorted descending, so row 0 is now "third".
            grid.CurrentCell = grid.Rows[0].Cells["description"];

            // Answering No leaves both jobs.
            Delete(form, DialogResult.No);
            Assert.Equal(2, Table(form).Rows.Count);

            // Answering Yes removes "third" from the table, the file and the grid.
            Delete(form, DialogResult.Yes);
            Assert.Equal(new[] { "first" }, Table(form).Rows.Cast<DataRow>().Select(r => r["description"]));
            Assert.Equal(new[] { "first" }, SavedTable().Rows.Cast<DataRow>().Select(r => r["description"]));
            Assert.Equal(1, grid.Rows.Count);
        }
    }
}
