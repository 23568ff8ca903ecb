/*
 * Runs a scheduler that sits in the notification area and uploads files from local folders to SFTP
 * servers. Each job is one row of a DataTable that the grid shows, the form's fields edit, and
 * Data.xml in a LandeNex folder under the user's application data folder stores. The constructor
 * builds the table, loads the saved jobs, schedules each one an interval ahead and starts the
 * one-second timer. On each tick, every enabled job whose start time has passed lists its folder
 * with the file filter, hands each file to sendSFTP, and is rescheduled. Add and Edit switch the
 * form into edit mode, and Save validates with errorCheck before writing the row and the file.
 */
using System; 
using System.Data; 
using System.IO; 
using System.Windows.Forms; 
using Renci.SshNet; 
using System.Collections.Generic; 
using System.Linq; 
using System.Drawing; 

namespace LandeNex 
{ 
    public partial class formLandeNex : Form 
    { 
        /// <summary>
        /// Set only by the Exit menu item. FormClosing cancels the close while it is false, unless
        /// Windows shuts down or logs off.
        /// </summary>
        private bool closeForm; 
        /// <summary>
        /// True from Add until Save or Cancel. btnSave_Click uses it to choose between appending a
        /// new row with newData and overwriting the current row with editData.
        /// </summary>
        private bool newitem; 
        
        private const string empstr = ""; 
        
        /// <summary>
        /// initializeData adds dt to this dataset as its first table, so dt, ds.Tables["settings"]
        /// and ds.Tables[0] all refer to the job table that the grid shows and saveData writes.
        /// </summary>
        private DataSet ds = new DataSet("main"); 
        private DataTable dt = new DataTable("settings"); 
        
        /// <summary>
        /// Names of empty files that sendSFTP has already alerted, so each is alerted once rather
        /// than on every poll. A name leaves the list when a later upload of it succeeds. Entries
        /// are bare file names shared by all jobs, so the same name in two folders counts once.
        /// </summary>
        private List<string> zerofilelist = new List<string>(); 
        
        /// <summary>
        /// Sets up the form and starts polling at once, so jobs run while the window stays hidden;
        /// the tray icon's double-click and Configure item bring the window back.
        /// </summary>
        public formLandeNex() 
        { 
            this.InitializeComponent(); 
            this.ShowInTaskbar = false; 
            this.WindowState = FormWindowState.Minimized; 
            initializeData(); 
            readData(); 
            // initStartTime must follow readData, since it only sets start times on rows already
            // loaded. It overwrites any saved start time, so a job with interval 00:10:00 loaded
            // at 08:00:00 first runs just after 08:10:00.
            initStartTime(); 
            // View mode to begin with: fields empty and read-only, grid usable. The timer's 1000
            // ms interval comes from the designer.
            disableItems(true); 
            timer.Enabled = true; 
            timer.Start(); 
            pnlPolling.Visible = false; 
        }

        #region datahandling 
        //---------------------------------------------  
        // all about data, reading, writing init etc... 
        //--------------------------------------------- 
        private void initializeData() 
        { 
            // saveData writes the typed Boolean, TimeSpan and DateTime columns into the file's
            // schema, and readData reads them back; columns added without a type hold strings.
            dt.Columns.Add("enable", typeof(Boolean)); 
            dt.Columns.Add("enablelocalbackup", typeof(Boolean)); 
            dt.Columns.Add("description"); 
            dt.Columns.Add("sftpserver"); 
            dt.Columns.Add("username"); 
            dt.Columns.Add("password"); 
            dt.Columns.Add("localfolder"); 
            dt.Columns.Add("remotefolder"); 
            dt.Columns.Add("filefilter"); 
            dt.Columns.Add("interval", typeof(TimeSpan)); 
            dt.Columns.Add("remoteaction"); 
            dt.Columns.Add("localaction"); 
            dt.Columns.Add("localbackuppath"); 
            dt.Columns.Add("starttime", typeof(DateTime)); 
            ds.Tables.Add(dt); 
            // Mono's grid generates its columns anew when its handle is created, so the handle is
            // created before the columns below are set up.
            IntPtr gridhandle = dgvSettings.Handle; 
            // With AutoGenerateColumns the grid creates one column per table column under the same
            // name, which is how the lines below find them. The hidden columns, password included,
            // stay in the table and are only left out of view.
            dgvSettings.AutoGenerateColumns = true; 
            dgvSettings.DataSource = ds.Tables["settings"]; 
            dgvSettings.Columns["username"].Visible = false; 
            dgvSettings.Columns["password"].Visible = false; 
            dgvSettings.Columns["remotefolder"].Visible = false; 
            dgvSettings.Columns["remoteaction"].Visible = false; 
            dgvSettings.Columns["localaction"].Visible = false; 
            dgvSettings.Columns["localbackuppath"].Visible = false; 
            dgvSettings.Columns["starttime"].Visible = false; 
            dgvSettings.Columns["enable"].HeaderText = "Active"; 
            dgvSettings.Columns["enable"].Width = 70; 
            dgvSettings.Columns["enablelocalbackup"].HeaderText = "Local Backup"; 
            dgvSettings.Columns["enablelocalbackup"].Width = 70; 
            dgvSettings.Columns["description"].HeaderText = "Description"; 
            dgvSettings.Columns["description"].Width = 100; 
            dgvSettings.Columns["sftpserver"].HeaderText = "SFTP Server"; 
            dgvSettings.Columns["sftpserver"].Width = 113; 
            dgvSettings.Columns["localfolder"].HeaderText = "Local folder"; 
            dgvSettings.Columns["localfolder"].Width = 180; 
            dgvSettings.Columns["filefilter"].HeaderText = "File filter"; 
            dgvSettings.Columns["filefilter"].Width = 80; 
            dgvSettings.Columns["interval"].HeaderText = "Interval"; 
            dgvSettings.Columns["interval"].Width = 50; 
        }

        /// <summary>
        /// state true is view mode and false is edit mode. In both cases every text box in the
        /// group box is emptied and its error mark cleared; the log sits outside the group box and
        /// is left alone, and the check boxes and combo boxes keep their values.
        /// </summary>
        private void disableItems(bool state) 
        { 
            // Loop all textboxes 
            foreach (TextBoxBase t in gbSettings.Controls.OfType<TextBoxBase>()) 
            { 
                t.Text = null; 
                t.ReadOnly = state; 
                errorProvider.SetError(t, empstr); 
                errorProvider.SetError(cbRemoteAction, empstr); 
                errorProvider.SetError(cbLocalAction, empstr); 
                errorProvider.SetError(dtInterval, empstr); 
            } 
            // In edit mode the grid is disabled, so its current row cannot change under the form;
            // btnSave_Click relies on that to find the row being edited.
            if (state) 
            { 
                dtInterval.Enabled = false; 
                cbRemoteAction.Enabled = false; 
                cbLocalAction.Enabled = false; 
                chkbEnable.Enabled = false; 
                btnLocalFolder.Enabled = false; 
                btnTest.Enabled = false; 
                dgvSettings.Enabled = true; 
            } 
            else 
            { 
                dtInterval.Enabled = true; 
                cbRemoteAction.Enabled = true; 
                cbLocalAction.Enabled = true; 
                chkbEnable.Enabled = true; 
                btnLocalFolder.Enabled = true; 
                btnTest.Enabled = true; 
                dgvSettings.Enabled = false; 
            } 
        }

        /// <summary>
        /// Uploads one file, localf + "\" + file, over a connection opened and closed for this file
        /// alone, then backs it up and deletes it as the job asks. Failures are logged rather than
        /// thrown, so timer_Tick goes on with the next file.
        /// </summary>
        private void sendSFTP(string SFTPserver, string user, string pass, string localf, string remotef, string file, 
            string remoteaction, string localaction, bool localbackup, string localbackuppath) 
        { 
            SftpClient client = null; 
            try 
            { 
                client = new SftpClient(SFTPserver, user, pass); 
                client.Connect(); 
                // A remote folder that cannot be entered is alerted, but the upload still goes
                // ahead into the directory the session started in. An empty remote folder also
                // stays there.
                try 
                { 
                    if (remotef != empstr) 
                    { 
                        client.ChangeDirectory(remotef); 
                    } 
                } 
                catch 
                { 
                    logalert("Unable to change remote SFTP path"); 
                } 

                // test size 0 
                FileInfo fileinf = new FileInfo(localf + "\\" + file); 
                // An empty file is not uploaded. If the file has vanished since it was listed,
                // reading Length throws into the outer catch and is logged as a connection
                // failure.
                if (fileinf.Length > 0) 
                { 
                    try 
                    { 
                        // localfile keeps the local name, since file may be renamed below. The
                        // backup, Move and the zero-size list all use localfile, while the log
                        // lines show the remote name.
                        string localfile = file; 
                        using (FileStream fs = File.OpenRead(localf + "\\" + file)) 
                        { 
                            // The remote name becomes name_ddMMyyyy_HHmmss.ext, so "report.csv"
                            // turns into "report_<ddMMyyyy>_<HHmmss>.csv" using the upload time;
                            // a name without "." gets no extension.
                            // Any other action uploads under the local name.
                            if (remoteaction == "Rename with datestamp") 
                            { 
                                // LastIndexOf finds the last dot, so "archive.tar.gz" becomes
                                // "archive.tar_<ddMMyyyy>_<HHmmss>.gz".
                                int pos = file.LastIndexOf('.'); 
                                if (pos < 0) pos = file.Length; 
                                file = file.Substring(0, pos) 
                                    + "_" 
                                    + DateTime.Now.ToString("ddMMyyyy") 
                                    + "_" 
                                    + DateTime.Now.ToString("HHmmss") 
                                    + file.Substring(pos); 
                            } 

                            client.UploadFile(fs, file); 
                            log("Uploading :   " + file + "  to : " + SFTPserver); 
                        } 
                        // These steps run after the using block has closed the stream, so the copy
                        // and the delete do not meet the file still open. The backup overwrites a
                        // file of the same name in localbackuppath.
                        if (localbackup) 
                        { 
                            try 
                            { 
                                File.Copy(localf + "\\" + localfile, localbackuppath + "\\" + localfile, true); 
                            } 
                            catch 
                            { 
                                logalert("Error local backup " + file + " to " + localbackuppath); 
                            } 
                        } 

                        // Only the exact text "Move" deletes the local file. "Copy" or any other
                        // text leaves it in place, so it is uploaded again on the job's next run.
                        if (localaction == "Move") 
                        { 
                            File.Delete(localf + "\\" + localfile); 
                        } 

                        // A file that was empty earlier and now has content is dropped from the
                        // list, so it is alerted again if it becomes empty once more.
                        if (zerofilelist.Contains(localfile)) zerofilelist.Remove(localfile); 
                    } 
                    catch 
                    { 
                        logalert("Error transfering file " + file + " to " + SFTPserver); 
                    } 
                } 
                else 
                { 
                    // Alerts only the first time this name is seen empty.
                    if (!zerofilelist.Contains(file)) 
                    { 
                        logalert("Error copying file " + file + " Size = 0"); 
                        zerofilelist.Add(file); 
                    } 
                } 

                client.Disconnect(); 
            } 
            catch (Exception exc) 
            { 
                // Connection and login errors land here, along with the missing-file error above;
                // exc.ToString() adds the exception type and stack trace to the log.
                logalert("Unable to establish SFTP connection " + exc.ToString()); 
            } 
            finally 
            { 
                // Dispose runs whether or not Connect succeeded; client is null only if the
                // constructor itself threw.
                if (client != null) client.Dispose(); 
            } 
        }

        /// <summary>
        /// Loads the saved jobs from the same path that saveData writes.
        /// </summary>
        private void readData() 
        { 
            string appdatapath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LandeNex"); 
            string strPath = Path.Combine(appdatapath, @"Data.xml"); 
            try 
            { 
                // ReadSchema restores the typed columns written by saveData. No file on first run
                // leaves the job list empty; a file that cannot be read is alerted as well, so it
                // can be kept before the next save overwrites it.
                ds.ReadXml(strPath, XmlReadMode.ReadSchema); 
            } 
            catch 
            { 
                if (File.Exists(strPath)) logalert("Unable to read saved jobs " + strPath); 
            } 
        }

        /// <summary>
        /// Writes the whole dataset with its schema, so the typed columns survive readData;
        /// CreateDirectory does nothing when the folder exists. It is called after every add, edit
        /// and delete, so start times changed by the timer reach the file only with the next such
        /// save.
        /// </summary>
        private void saveData() 
        { 
            string appdatapath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LandeNex"); 
            Directory.CreateDirectory(appdatapath); 
            string strPath = Path.Combine(appdatapath, "Data.xml"); 
            ds.WriteXml(strPath, XmlWriteMode.WriteSchema); 
        } 
        
        /// <summary>
        /// Appends a row from the form's fields and saves. Convert.ToBoolean on a CheckState is
        /// true for any state but Unchecked. The start time is now, so the first timer tick after
        /// saving runs the new job.
        /// </summary>
        private void newData() 
        { 
            DataRow dr = dt.NewRow(); 
            dr["enable"] = Convert.ToBoolean(chkbEnable.CheckState); 
            dr["enablelocalbackup"] = Convert.ToBoolean(chkbLocalbackup.CheckState); 
            dr["description"] = txtDescription.Text; 
            dr["sftpserver"] = txtServer.Text; 
            dr["username"] = txtUser.Text; 
            dr["password"] = txtPassword.Text; 
            dr["localfolder"] = txtLocalFolder.Text; 
            dr["remotefolder"] = txtRemoteFolder.Text; 
            dr["filefilter"] = txtFileFilter.Text; 
            // Only the picker's time of day is kept, so 00:05:30 becomes an interval of 5 min 30
            // s, and the longest possible interval is 23:59:59.
            dr["interval"] = dtInterval.Value.TimeOfDay; 
            dr["remoteaction"] = cbRemoteAction.Text; 
            dr["localaction"] = cbLocalAction.Text; 
            dr["localbackuppath"] = txtLocalBackup.Text; 
            dr["starttime"] = DateTime.Now; 
            ds.Tables["settings"].Rows.Add(dr); 
            saveData(); 
        }

        /// <summary>
        /// Fills the form from row i, an index into ds.Tables[0], not a grid row index.
        /// </summary>
        private void setData(int i) 
        { 
            DataRow row = ds.Tables[0].Rows[i]; 
            chkbEnable.Checked = Convert.ToBoolean(row["enable"]); 
            chkbLocalbackup.Checked = Convert.ToBoolean(row["enablelocalbackup"]); 
            txtDescription.Text = row["description"].ToString(); 
            txtServer.Text = row["sftpserver"].ToString(); 
            txtUser.Text = row["username"].ToString(); 
            txtPassword.Text = row["password"].ToString(); 
            txtLocalFolder.Text = row["localfolder"].ToString(); 
            txtRemoteFolder.Text = row["remotefolder"].ToString(); 
            txtFileFilter.Text = row["filefilter"].ToString(); 
            // The TimeSpan's text, e.g. "00:05:30", parses as that time on the current date;
            // newData, editData and errorCheck read back only its TimeOfDay.
            dtInterval.Value = Convert.ToDateTime(row["interval"].ToString()); 
            cbRemoteAction.Text = row["remoteaction"].ToString(); 
            cbLocalAction.Text = row["localaction"].ToString(); 
            txtLocalBackup.Text = row["localbackuppath"].ToString(); 
        }

        /// <summary>
        /// Overwrites row i from the form and saves. starttime is left alone, so a changed interval
        /// takes effect at the job's next reschedule, not at once.
        /// </summary>
        private void editData(int i) 
        { 
            ds.Tables[0].Rows[i]["enable"] = Convert.ToBoolean(chkbEnable.CheckState); 
            ds.Tables[0].Rows[i]["enablelocalbackup"] = Convert.ToBoolean(chkbLocalbackup.CheckState); 
            ds.Tables[0].Rows[i]["description"] = txtDescription.Text; 
            ds.Tables[0].Rows[i]["sftpserver"] = txtServer.Text; 
            ds.Tables[0].Rows[i]["username"] = txtUser.Text; 
            ds.Tables[0].Rows[i]["password"] = txtPassword.Text; 
            ds.Tables[0].Rows[i]["localfolder"] = txtLocalFolder.Text; 
            ds.Tables[0].Rows[i]["remotefolder"] = txtRemoteFolder.Text; 
            ds.Tables[0].Rows[i]["filefilter"] = txtFileFilter.Text; 
            ds.Tables[0].Rows[i]["interval"] = dtInterval.Value.TimeOfDay; 
            ds.Tables[0].Rows[i]["remoteaction"] = cbRemoteAction.Text; 
            ds.Tables[0].Rows[i]["localaction"] = cbLocalAction.Text; 
            ds.Tables[0].Rows[i]["localbackuppath"] = txtLocalBackup.Text; 
            saveData(); 
        } 
        #endregion

        #region controlevents 
        // ------------------------------------------------- 
        // Control events 
        // ------------------------------------------------- 
        private void formLandeNex_Resize(object sender, EventArgs e) 
        { 
            // Minimizing hides the window and leaves the tray icon as the way back.
            if (WindowState == FormWindowState.Minimized) 
            { 
                Hide(); 
                notifyIcon.Visible = true; 
            } 
        } 

        private void formLandeNex_FormClosing(object sender, FormClosingEventArgs e) 
        { 
            // closeForm is set only by the Exit menu. Any other close but a Windows shutdown or
            // logoff is cancelled and the window goes to the tray.
            if (closeForm || e.CloseReason == CloseReason.WindowsShutDown) 
            { 
                closeForm = false; 
                Hide(); 
                notifyIcon.Visible = false; 
            } 
            else 
            { 
                e.Cancel = true; 
                Hide(); 
                notifyIcon.Visible = true; 
            } 
        } 

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) 
        { 
            // Show comes before restoring the state, because Resize or FormClosing left the window
            // hidden.
            Show(); 
            WindowState = FormWindowState.Normal; 
            notifyIcon.Visible = false; 
        } 

        private void tsmiExit_Click(object sender, EventArgs e) 
        { 
            notifyIcon.Visible = false; 
            // The flag must be set before Close, because Close raises FormClosing, which cancels
            // the close while closeForm is false.
            closeForm = true; 
            Close(); 
        } 

        private void tsmiConfigure_Click(object sender, EventArgs e) 
        { 
            Show(); 
            WindowState = FormWindowState.Normal; 
            notifyIcon.Visible = false; 
        } 
        #endregion

        #region buttonevents 
        //------------------------- 
        // buttons events control 
        //------------------------- 
        private void btnAdd_Click(object sender, EventArgs e) 
        { 
            // Starts a new job in edit mode with empty fields; Save and Cancel replace Add, Edit
            // and Delete until one of them is clicked.
            newitem = true; 
            disableItems(false); 
            btnAdd.Visible = false; 
            btnEdit.Visible = false; 
            btnDelete.Visible = false; 
            btnSave.Visible = true; 
            btnCancel.Visible = true; 
        }

        /// <summary>
        /// Uploads one hand-picked file with the form's current settings, which need not be saved
        /// yet. errorCheck returns true on errors, so the test runs only when it returns false.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e) 
        { 
            if (!errorCheck()) 
            { 
                OpenFileDialog openfiledialog = new OpenFileDialog(); 
                openfiledialog.Multiselect = false; 
                // With the filter "*.csv" this gives "files |*.csv": the dialog shows "files " and
                // lists files matching *.csv.
                openfiledialog.Filter = "files |" + txtFileFilter.Text; 
                // Show the dialog. 
                if (openfiledialog.ShowDialog() == DialogResult.OK) 
                { 
                    string filename = Path.GetFileName(openfiledialog.FileName); 
                    string localdir = Path.GetDirectoryName(openfiledialog.FileName); 
                    // Local backup is off for a test, but the form's local action still applies,
                    // so with Move the picked file is deleted after a successful upload.
                    sendSFTP(txtServer.Text, txtUser.Text, txtPassword.Text, localdir, txtRemoteFolder.Text, 
                        filename, cbRemoteAction.Text, cbLocalAction.Text, false, empstr); 
                } 
            } 
        } 

        private void btnEdit_Click(object sender, EventArgs e) 
        { 
            if (dgvSettings.CurrentRow == null) return; 
            // disableItems(false) empties the fields, and setData then fills them from the
            // selected job.
            disableItems(false); 
            // The index comes from the bound DataRow, so a grid sorted by a column header still
            // maps to the right table row.
            int row = ds.Tables[0].Rows.IndexOf(((DataRowView)dgvSettings.CurrentRow.DataBoundItem).Row); 
            if (row >= 0 && row < dgvSettings.Rows.Count + 1) 
            { 
                setData(row); 
                btnAdd.Visible = false; 
                btnEdit.Visible = false; 
                btnDelete.Visible = false; 
                btnSave.Visible = true; 
                btnCancel.Visible = true; 
            } 
        } 

        /// <summary>
        /// Leaves the table untouched, empties the form and returns it to view mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) 
        { 
            newitem = false; 
            disableItems(true); 
            btnAdd.Visible = true; 
            btnEdit.Visible = true; 
            btnDelete.Visible = true; 
            btnSave.Visible = false; 
            btnCancel.Visible = false; 
        }

        /// <summary>
        /// Returns true when any field is invalid and false when all pass. Each check sets or
        /// clears its own mark, so marks from an earlier attempt vanish once fixed. The remote
        /// folder is not checked and may stay empty.
        /// </summary>
        private bool errorCheck() 
        { 
            bool error = false; 
            if (txtDescription.Text == empstr) 
            { 
                errorProvider.SetError(txtDescription, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtDescription, empstr); 
            } 
            if (txtServer.Text == empstr) 
            { 
                errorProvider.SetError(txtServer, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtServer, empstr); 
            } 
            if (txtUser.Text == empstr) 
            { 
                errorProvider.SetError(txtUser, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtUser, empstr); 
            } 
            if (txtPassword.Text == empstr) 
            { 
                errorProvider.SetError(txtPassword, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtPassword, empstr); 
            } 
            if (txtLocalFolder.Text == empstr) 
            { 
                errorProvider.SetError(txtLocalFolder, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtLocalFolder, empstr); 
            } 
            if (txtFileFilter.Text == empstr) 
            { 
                errorProvider.SetError(txtFileFilter, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtFileFilter, empstr); 
            } 
            if (chkbLocalbackup.Checked && txtLocalBackup.Text == empstr) 
            { 
                errorProvider.SetError(txtLocalBackup, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(txtLocalBackup, empstr); 
            } 

            TimeSpan chkts = dtInterval.Value.TimeOfDay; 
            TimeSpan extrats = new TimeSpan(0, 0, 2); 
            TimeSpan minimalts = new TimeSpan(0, 0, 1); 
            // Rejects intervals under 3 s: 00:00:02 gives 2 − 2 = 0 s, below the 1 s minimum,
            // while 00:00:03 gives exactly 1 s and passes.
            if (chkts - extrats < minimalts) 
            { 
                errorProvider.SetError(dtInterval, "Minimum has to be 3 sec."); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(dtInterval, empstr); 
            } 

            // The combo boxes only need some text. Typed text other than the listed items passes,
            // and sendSFTP then uploads under the local name and leaves the local file, as for
            // Overwrite and Copy.
            if (cbRemoteAction.Text == empstr) 
            { 
                errorProvider.SetError(cbRemoteAction, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(cbRemoteAction, empstr); 
            } 

            if (cbLocalAction.Text == empstr) 
            { 
                errorProvider.SetError(cbLocalAction, "Can't be emty"); 
                error = true; 
            } 
            else 
            { 
                errorProvider.SetError(cbLocalAction, empstr); 
            } 
            return error; 
        } 

        private void btnSave_Click(object sender, EventArgs e) 
        {
            if (!errorCheck())
            { 
                if (newitem) 
                { 
                    // newitem is cleared first, so a later Save after Edit goes to editData.
                    newitem = false; 
                    newData(); 
                } 
                else 
                { 
                    // The grid was disabled during editing, so CurrentRow is still the row loaded
                    // by setData. Its DataRow gives the table row index, as a sorted grid's index
                    // differs from it.
                    editData(ds.Tables[0].Rows.IndexOf(((DataRowView)dgvSettings.CurrentRow.DataBoundItem).Row)); 
                } 

                // The form returns to view mode only after a valid save; with errors it stays in
                // edit mode showing its marks.
                disableItems(true); 
                btnAdd.Visible = true; 
                btnEdit.Visible = true; 
                btnDelete.Visible = true; 
                btnSave.Visible = false; 
                btnCancel.Visible = false; 
            } 
        } 

        /// <summary>
        /// Asks for confirmation, then removes the current job and saves at once.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) 
        { 
            if (dgvSettings.CurrentRow == null) return; 
            int row = dgvSettings.CurrentRow.Index; 
            if (row >= 0 && row < dgvSettings.Rows.Count + 1) 
            { 
                if (MessageBox.Show("    Are you Sure ? ", "Delete connection", MessageBoxButtons.YesNo) == DialogResult.Yes) 
                { 
                    // The current row's DataRow is removed from the table the grid is bound to,
                    // which the grid then shows and saveData writes.
                    ds.Tables[0].Rows.Remove(((DataRowView)dgvSettings.CurrentRow.DataBoundItem).Row); 
                    saveData(); 
                } 
            } 
        } 

        private void btnLocalFolder_Click(object sender, EventArgs e) 
        { 
            FolderBrowserDialog dialog = new FolderBrowserDialog(); 
            // Show the FolderBrowserDialog. 
            if (dialog.ShowDialog() == DialogResult.OK) 
            { 
                txtLocalFolder.Text = dialog.SelectedPath; 
            } 
        } 

        private void btnLocalBackup_Click(object sender, EventArgs e) 
        { 
            FolderBrowserDialog dialog = new FolderBrowserDialog(); 
            // Show the FolderBrowserDialog. 
            if (dialog.ShowDialog() == DialogResult.OK) 
            { 
                txtLocalBackup.Text = dialog.SelectedPath; 
            } 
        }

        private void log(string mess) 
        { 
            // Each line is the local time in the current culture's default format, two spaces,
            // then the message.
            rtxtLog.AppendText(DateTime.Now.ToString() + "  " + mess); 
            rtxtLog.AppendText(Environment.NewLine); 
        } 

        /// <summary>
        /// Like log, but the message, without its line break, is selected and colored red, and the
        /// selection is then collapsed to its start.
        /// </summary>
        private void logalert(string mess) 
        { 
            int selectionStart = rtxtLog.TextLength; 
            rtxtLog.AppendText(DateTime.Now.ToString() + "  " + mess); 
            var selectionEnd = rtxtLog.TextLength; 
            rtxtLog.AppendText(Environment.NewLine); 
            rtxtLog.Select(selectionStart, selectionEnd - selectionStart); 
            rtxtLog.SelectionColor = Color.Red; 
            rtxtLog.SelectionLength = 0; 
        } 

        private void rtxtLog_TextChanged(object sender, EventArgs e) 
        { 
            // Runs after every change. Above 600 lines the loop, with i from 100 down to 2, runs
            // 99 times and drops the 99 oldest lines, e.g. 601 → 502. Setting Lines raises this
            // handler again, which then finds 502 lines and only scrolls.
            if (rtxtLog.Lines.Count() > 600) 
            { 
                List<string> mylist = rtxtLog.Lines.ToList(); 
                if (mylist.Count > 0) 
                { 
                    for (int i = 100; i > 1; i--) 
                    { 
                        mylist.RemoveAt(0); 
                    } 
                    rtxtLog.Lines = mylist.ToArray(); 
                    rtxtLog.Refresh(); 
                } 
            } 
            // AppendText leaves the caret at the end, so scrolling to it keeps the newest line in
            // view.
            rtxtLog.ScrollToCaret(); 
        } 
        #endregion

        #region timer 
        /// <summary>
        /// Runs every 1000 ms on the UI thread, so the window does not respond while a job's
        /// uploads run. A job is due when now is strictly later than its starttime and its enable
        /// flag is set; a job overdue by several intervals runs once, not once per missed interval.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) 
        { 
            foreach (DataRow row in ds.Tables[0].Rows) 
            { 
                if (DateTime.Compare(DateTime.Now, Convert.ToDateTime(row["starttime"])) == 1 && 
Convert.ToBoolean(row["enable"])) 
                { 
                    string Description = row["description"].ToString(); 
                    string SftpServer = row["sftpserver"].ToString(); 
                    string Username = row["username"].ToString(); 
                    string Password = row["password"].ToString(); 
                    string LocalFolder = row["localfolder"].ToString(); 
                    string RemoteFolder = row["remotefolder"].ToString(); 
                    string FileFilter = row["filefilter"].ToString(); 
                    string RemoteAction = row["remoteaction"].ToString(); 
                    string LocalAction = row["localaction"].ToString(); 
                    string LocalBackupPath = row["localbackuppath"].ToString(); 
                    bool EnableLocalBackup = Convert.ToBoolean(row["enablelocalbackup"]); 

                    // The filter is a Directory.GetFiles search pattern such as "*.csv". Only the
                    // file name is passed on, and sendSFTP rebuilds the path from LocalFolder. A
                    // folder that cannot be read is alerted, and the job is rescheduled as usual.
                    string[] files = new string[0]; 
                    try 
                    { 
                        files = Directory.GetFiles(LocalFolder, FileFilter); 
                    } 
                    catch 
                    { 
                        logalert("Unable to read local folder " + LocalFolder); 
                    } 
                    // --------------------- 
                    // polling indicator 
                    lblpollingtarget.Text = Description; 
                    pnlPolling.Visible = true; 
                    timerPanel.Start(); 

                    foreach (string filename in files) 
                    { 
                        sendSFTP(SftpServer, Username, Password, LocalFolder, RemoteFolder, Path.GetFileName(filename), 
                            RemoteAction, LocalAction, EnableLocalBackup, LocalBackupPath); 
                    } 
                    // The next run comes one interval after this run ended, not after it was due:
                    // interval 00:05:00 with a run ending at 10:00:07 gives 10:05:07. The value
                    // stays in memory, and initStartTime replaces it on the next start.
                    row["starttime"] = DateTime.Now + TimeSpan.Parse(row["interval"].ToString()); 
                } 
            } 
        } 

        /// <summary>
        /// Sets each loaded job's first run one interval after now; TimeSpan.Parse reads the
        /// interval's text form, e.g. "00:05:00".
        /// </summary>
        private void initStartTime() 
        { 
            foreach (DataRow row in ds.Tables[0].Rows) 
            { 
                row["starttime"] = DateTime.Now + TimeSpan.Parse(row["interval"].ToString()); 
            } 
        } 

        /// <summary>
        /// Hides the polling panel that timer_Tick showed.
        /// </summary>
        private void timerPanel_Tick(object sender, EventArgs e) 
        { 
            pnlPolling.Visible = false; 
        } 
        #endregion 

    } 

}
