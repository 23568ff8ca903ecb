using System.ComponentModel; 
using System.Windows.Forms;

namespace LandeNex
{ 
    partial class formLandeNex 
    { 
        /// <summary> 
        /// Required designer variable. 
        /// </summary> 
        private System.ComponentModel.IContainer components = null; 

        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param> 
        protected override void Dispose(bool disposing) 
        { 
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
            base.Dispose(disposing); 
        } 

        #region Windows Form Designer generated code 

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent() 
        { 
            this.components = new System.ComponentModel.Container(); 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formLandeNex));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.btnLocalBackup = new System.Windows.Forms.Button();
            this.chkbLocalbackup = new System.Windows.Forms.CheckBox();
            this.txtLocalBackup = new System.Windows.Forms.TextBox();
            this.lblLocalBackup = new System.Windows.Forms.Label();
            this.dtInterval = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkbEnable = new System.Windows.Forms.CheckBox();
            this.lblEnable = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cbLocalAction = new System.Windows.Forms.ComboBox();
            this.lblLocalAction = new System.Windows.Forms.Label();
            this.lblRemoteAction = new System.Windows.Forms.Label();
            this.cbRemoteAction = new System.Windows.Forms.ComboBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtFileFilter = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtRemoteFolder = new System.Windows.Forms.TextBox();
            this.lblRemoteFolder = new System.Windows.Forms.Label();
            this.btnLocalFolder = new System.Windows.Forms.Button();
            this.txtLocalFolder = new System.Windows.Forms.TextBox();
            this.lblLocalFolder = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvSettings = new System.Windows.Forms.DataGridView();
            this.rtxtLog = new System.Windows.Forms.RichTextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlPolling = new System.Windows.Forms.Panel();
            this.lblpollingtarget = new System.Windows.Forms.Label();
            this.lblPolling = new System.Windows.Forms.Label();
            this.timerPanel = new System.Windows.Forms.Timer(this.components);
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.cmsNotifyIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).BeginInit();
            this.pnlPolling.SuspendLayout();
            this.SuspendLayout();
            //  
            // gbSettings 
            //  
            this.gbSettings.Controls.Add(this.btnLocalBackup);
            this.gbSettings.Controls.Add(this.chkbLocalbackup);
            this.gbSettings.Controls.Add(this.txtLocalBackup);
            this.gbSettings.Controls.Add(this.lblLocalBackup);
            this.gbSettings.Controls.Add(this.dtInterval);
            this.gbSettings.Controls.Add(this.btnCancel);
            this.gbSettings.Controls.Add(this.btnSave);
            this.gbSettings.Controls.Add(this.chkbEnable);
            this.gbSettings.Controls.Add(this.lblEnable);
            this.gbSettings.Controls.Add(this.btnTest);
            this.gbSettings.Controls.Add(this.btnEdit);
            this.gbSettings.Controls.Add(this.btnDelete);
            this.gbSettings.Controls.Add(this.btnAdd);
            this.gbSettings.Controls.Add(this.cbLocalAction);
            this.gbSettings.Controls.Add(this.lblLocalAction);
            this.gbSettings.Controls.Add(this.lblRemoteAction);
            this.gbSettings.Controls.Add(this.cbRemoteAction);
            this.gbSettings.Controls.Add(this.lblInterval);
            this.gbSettings.Controls.Add(this.txtFileFilter);
            this.gbSettings.Controls.Add(this.lblMask);
            this.gbSettings.Controls.Add(this.txtDescription);
            this.gbSettings.Controls.Add(this.lblDescription);
            this.gbSettings.Controls.Add(this.txtRemoteFolder);
            this.gbSettings.Controls.Add(this.lblRemoteFolder);
            this.gbSettings.Controls.Add(this.btnLocalFolder);
            this.gbSettings.Controls.Add(this.txtLocalFolder);
            this.gbSettings.Controls.Add(this.lblLocalFolder);
            this.gbSettings.Controls.Add(this.txtPassword);
            this.gbSettings.Controls.Add(this.lblPassword);
            this.gbSettings.Controls.Add(this.txtUser);
            this.gbSettings.Controls.Add(this.txtServer);
            this.gbSettings.Controls.Add(this.lblUser);
            this.gbSettings.Controls.Add(this.lblServer);
            this.gbSettings.Location = new System.Drawing.Point(12, 12);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(349, 427);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            //  
            // btnLocalBackup 
            //  
            this.btnLocalBackup.Location = new System.Drawing.Point(281, 313);
            this.btnLocalBackup.Name = "btnLocalBackup";
            this.btnLocalBackup.Size = new System.Drawing.Size(23, 19);
            this.btnLocalBackup.TabIndex = 14;
            this.btnLocalBackup.Text = "...";
            this.btnLocalBackup.UseVisualStyleBackColor = true;
            this.btnLocalBackup.Click += new System.EventHandler(this.btnLocalBackup_Click);
            //  
            // chkbLocalbackup 
            //  
            this.chkbLocalbackup.AutoSize = true;
            this.chkbLocalbackup.Location = new System.Drawing.Point(114, 316);
            this.chkbLocalbackup.Name = "chkbLocalbackup";
            this.chkbLocalbackup.Size = new System.Drawing.Size(15, 14);
            this.chkbLocalbackup.TabIndex = 12;
            this.chkbLocalbackup.UseVisualStyleBackColor = true;
            //  
            // txtLocalBackup 
            //  
            this.txtLocalBackup.Location = new System.Drawing.Point(135, 312);
            this.txtLocalBackup.Name = "txtLocalBackup";
            this.txtLocalBackup.Size = new System.Drawing.Size(146, 20);
            this.txtLocalBackup.TabIndex = 13;
            //  
            // lblLocalBackup 
            //  
            this.lblLocalBackup.AutoSize = true;
            this.lblLocalBackup.Location = new System.Drawing.Point(11, 315);
            this.lblLocalBackup.Name = "lblLocalBackup";
            this.lblLocalBackup.Size = new System.Drawing.Size(72, 13);
            this.lblLocalBackup.TabIndex = 0;
            this.lblLocalBackup.Text = "Local backup";
            //  
            // dtInterval 
            //  
            this.dtInterval.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtInterval.Location = new System.Drawing.Point(115, 217);
            this.dtInterval.Name = "dtInterval";
            this.dtInterval.ShowUpDown = true;
            this.dtInterval.Size = new System.Drawing.Size(101, 20);
            this.dtInterval.TabIndex = 9;
            this.dtInterval.Value = new System.DateTime(2021, 10, 28, 0, 0, 0, 0);
            //  
            // btnCancel 
            //  
            this.btnCancel.Location = new System.Drawing.Point(151, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //  
            // btnSave 
            //  
            this.btnSave.Location = new System.Drawing.Point(54, 386);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //  
            // chkbEnable 
            //  
            this.chkbEnable.AutoSize = true;
            this.chkbEnable.Location = new System.Drawing.Point(114, 345);
            this.chkbEnable.Name = "chkbEnable";
            this.chkbEnable.Size = new System.Drawing.Size(15, 14);
            this.chkbEnable.TabIndex = 15;
            this.chkbEnable.UseVisualStyleBackColor = true;
            //  
            // lblEnable 
            //  
            this.lblEnable.AutoSize = true;
            this.lblEnable.Location = new System.Drawing.Point(11, 345);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(40, 13);
            this.lblEnable.TabIndex = 0;
            this.lblEnable.Text = "Enable";
            //  
            // btnTest 
            //  
            this.btnTest.Location = new System.Drawing.Point(261, 386);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 21;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            //  
            // btnEdit 
            //  
            this.btnEdit.Location = new System.Drawing.Point(98, 386);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 18;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //  
            // btnDelete 
            //  
            this.btnDelete.Location = new System.Drawing.Point(179, 386);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //  
            // btnAdd 
            //  
            this.btnAdd.Location = new System.Drawing.Point(17, 386);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //  
            // cbLocalAction 
            //  
            this.cbLocalAction.FormattingEnabled = true;
            this.cbLocalAction.ItemHeight = 13;
            this.cbLocalAction.Items.AddRange(new object[] {"Move", "Copy"});
            this.cbLocalAction.Location = new System.Drawing.Point(115, 280);
            this.cbLocalAction.Name = "cbLocalAction";
            this.cbLocalAction.Size = new System.Drawing.Size(166, 21);
            this.cbLocalAction.TabIndex = 11;
            //  
            // lblLocalAction 
            //  
            this.lblLocalAction.AutoSize = true;
            this.lblLocalAction.Location = new System.Drawing.Point(11, 285);
            this.lblLocalAction.Name = "lblLocalAction";
            this.lblLocalAction.Size = new System.Drawing.Size(65, 13);
            this.lblLocalAction.TabIndex = 0;
            this.lblLocalAction.Text = "Local action";
            //  
            // lblRemoteAction 
            //  
            this.lblRemoteAction.AutoSize = true;
            this.lblRemoteAction.Location = new System.Drawing.Point(11, 255);
            this.lblRemoteAction.Name = "lblRemoteAction";
            this.lblRemoteAction.Size = new System.Drawing.Size(79, 13);
            this.lblRemoteAction.TabIndex = 0;
            this.lblRemoteAction.Text = "Remote action ";
            //  
            // cbRemoteAction 
            //  
            this.cbRemoteAction.FormattingEnabled = true;
            this.cbRemoteAction.ItemHeight = 13;
            this.cbRemoteAction.Items.AddRange(new object[] {"Overwrite", "Rename with datestamp"});
            this.cbRemoteAction.Location = new System.Drawing.Point(115, 247);
            this.cbRemoteAction.Name = "cbRemoteAction";
            this.cbRemoteAction.Size = new System.Drawing.Size(166, 21);
            this.cbRemoteAction.TabIndex = 10;
            //  
            // lblInterval 
            //  
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(11, 225);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(70, 13);
            this.lblInterval.TabIndex = 0;
            this.lblInterval.Text = "Interval (min.)";
            //  
            // txtFileFilter 
            //  
            this.txtFileFilter.Location = new System.Drawing.Point(115, 190);
            this.txtFileFilter.Name = "txtFileFilter";
            this.txtFileFilter.Size = new System.Drawing.Size(166, 20);
            this.txtFileFilter.TabIndex = 8;
            //  
            // lblMask 
            //  
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(11, 195);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(45, 13);
            this.lblMask.TabIndex = 0;
            this.lblMask.Text = "File filter";
            //  
            // txtDescription 
            //  
            this.txtDescription.Location = new System.Drawing.Point(115, 15);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(166, 20);
            this.txtDescription.TabIndex = 1;
            //  
            // lblDescription 
            //  
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(11, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            //  
            // txtRemoteFolder 
            //  
            this.txtRemoteFolder.Location = new System.Drawing.Point(115, 160);
            this.txtRemoteFolder.Name = "txtRemoteFolder";
            this.txtRemoteFolder.Size = new System.Drawing.Size(166, 20);
            this.txtRemoteFolder.TabIndex = 7;
            //  
            // lblRemoteFolder 
            //  
            this.lblRemoteFolder.AutoSize = true;
            this.lblRemoteFolder.Location = new System.Drawing.Point(11, 165);
            this.lblRemoteFolder.Name = "lblRemoteFolder";
            this.lblRemoteFolder.Size = new System.Drawing.Size(73, 13);
            this.lblRemoteFolder.TabIndex = 0;
            this.lblRemoteFolder.Text = "Remote folder";
            //  
            // btnLocalFolder 
            //  
            this.btnLocalFolder.Location = new System.Drawing.Point(281, 131);
            this.btnLocalFolder.Name = "btnLocalFolder";
            this.btnLocalFolder.Size = new System.Drawing.Size(23, 19);
            this.btnLocalFolder.TabIndex = 6;
            this.btnLocalFolder.Text = "...";
            this.btnLocalFolder.UseVisualStyleBackColor = true;
            this.btnLocalFolder.Click += new System.EventHandler(this.btnLocalFolder_Click);
            //  
            // txtLocalFolder 
            //  
            this.txtLocalFolder.Location = new System.Drawing.Point(115, 130);
            this.txtLocalFolder.Name = "txtLocalFolder";
            this.txtLocalFolder.Size = new System.Drawing.Size(166, 20);
            this.txtLocalFolder.TabIndex = 5;
            //  
            // lblLocalFolder 
            //  
            this.lblLocalFolder.AutoSize = true;
            this.lblLocalFolder.Location = new System.Drawing.Point(11, 135);
            this.lblLocalFolder.Name = "lblLocalFolder";
            this.lblLocalFolder.Size = new System.Drawing.Size(62, 13);
            this.lblLocalFolder.TabIndex = 0;
            this.lblLocalFolder.Text = "Local folder";
            //  
            // txtPassword 
            //  
            this.txtPassword.Location = new System.Drawing.Point(115, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(166, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            //  
            // lblPassword 
            //  
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 105);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password";
            //  
            // txtUser 
            //  
            this.txtUser.Location = new System.Drawing.Point(115, 70);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(166, 20);
            this.txtUser.TabIndex = 3;
            //  
            // txtServer 
            //  
            this.txtServer.Location = new System.Drawing.Point(115, 45);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(166, 20);
            this.txtServer.TabIndex = 2;
            //  
            // lblUser 
            //  
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(11, 75);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(55, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "Username";
            //  
            // lblServer 
            //  
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(11, 45);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(68, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "SFTP Server";
            //  
            // errorProvider 
            //  
            this.errorProvider.ContainerControl = this;
            //  
            // notifyIcon 
            //  
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "LandeNex";
            this.notifyIcon.ContextMenuStrip = this.cmsNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            //  
            // cmsNotifyIcon 
            //  
            this.cmsNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsmiConfigure, this.toolStripSeparator1, this.tsmiExit});
            this.cmsNotifyIcon.Name = "cmsNotifyIcon";
            this.cmsNotifyIcon.Size = new System.Drawing.Size(128, 54);
            //  
            // tsmiConfigure 
            //  
            this.tsmiConfigure.Name = "tsmiConfigure";
            this.tsmiConfigure.Size = new System.Drawing.Size(127, 22);
            this.tsmiConfigure.Text = "Configure";
            this.tsmiConfigure.Click += new System.EventHandler(this.tsmiConfigure_Click);
            //  
            // toolStripSeparator1 
            //  
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
            //  
            // tsmiExit 
            //  
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(127, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            //  
            // dgvSettings 
            //  
            this.dgvSettings.AllowUserToAddRows = false;
            this.dgvSettings.AllowUserToDeleteRows = false;
            this.dgvSettings.AllowUserToResizeColumns = false;
            this.dgvSettings.AllowUserToResizeRows = false;
            this.dgvSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettings.Location = new System.Drawing.Point(378, 27);
            this.dgvSettings.MultiSelect = false;
            this.dgvSettings.Name = "dgvSettings";
            this.dgvSettings.ReadOnly = true;
            this.dgvSettings.RowHeadersVisible = false;
            this.dgvSettings.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettings.Size = new System.Drawing.Size(667, 195);
            this.dgvSettings.TabIndex = 0;
            //  
            // rtxtLog 
            //  
            this.rtxtLog.Location = new System.Drawing.Point(378, 237);
            this.rtxtLog.Name = "rtxtLog";
            this.rtxtLog.Size = new System.Drawing.Size(667, 290);
            this.rtxtLog.TabIndex = 0;
            this.rtxtLog.Text = "";
            this.rtxtLog.TextChanged += new System.EventHandler(this.rtxtLog_TextChanged);
            //  
            // timer 
            //  
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //  
            // pnlPolling 
            //  
            this.pnlPolling.BackColor = System.Drawing.Color.PaleGreen;
            this.pnlPolling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPolling.Controls.Add(this.lblpollingtarget);
            this.pnlPolling.Controls.Add(this.lblPolling);
            this.pnlPolling.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlPolling.Location = new System.Drawing.Point(95, 455);
            this.pnlPolling.Name = "pnlPolling";
            this.pnlPolling.Size = new System.Drawing.Size(191, 38);
            this.pnlPolling.TabIndex = 18;
            this.pnlPolling.Visible = false;
            //  
            // lblpollingtarget 
            //  
            this.lblpollingtarget.AutoSize = true;
            this.lblpollingtarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpollingtarget.Location = new System.Drawing.Point(84, 4);
            this.lblpollingtarget.Name = "lblpollingtarget";
            this.lblpollingtarget.Size = new System.Drawing.Size(0, 25);
            this.lblpollingtarget.TabIndex = 1;
            //  
            // lblPolling 
            //  
            this.lblPolling.AutoSize = true;
            this.lblPolling.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolling.Location = new System.Drawing.Point(3, 4);
            this.lblPolling.Name = "lblPolling";
            this.lblPolling.Size = new System.Drawing.Size(81, 25);
            this.lblPolling.TabIndex = 0;
            this.lblPolling.Text = "Polling :";
            //  
            // timerPanel 
            //  
            this.timerPanel.Interval = 2000;
            this.timerPanel.Tick += new System.EventHandler(this.timerPanel_Tick);
            //  
            // formLandeNex 
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 550);
            this.Controls.Add(this.pnlPolling);
            this.Controls.Add(this.rtxtLog);
            this.Controls.Add(this.dgvSettings);
            this.Controls.Add(this.gbSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formLandeNex";
            this.Text = "LandeNex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formLandeNex_FormClosing);
            this.Resize += new System.EventHandler(this.formLandeNex_Resize);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cmsNotifyIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).EndInit();
            this.pnlPolling.ResumeLayout(false);
            this.pnlPolling.PerformLayout();
            this.ResumeLayout(false);
        } 

        #endregion

        private GroupBox gbSettings;
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtUser;
        private TextBox txtServer;
        private Label lblUser;
        private Label lblServer;
        private Label lblLocalFolder;
        private Button btnLocalFolder;
        private TextBox txtLocalFolder;
        private ComboBox cbLocalAction;
        private Label lblLocalAction;
        private Label lblRemoteAction;
        private ComboBox cbRemoteAction;
        private Label lblInterval;
        private TextBox txtFileFilter;
        private Label lblMask;
        private TextBox txtDescription;
        private Label lblDescription;
        private TextBox txtRemoteFolder;
        private Label lblRemoteFolder;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnAdd;
        private Button btnTest;
        private CheckBox chkbEnable;
        private Label lblEnable;
        private ErrorProvider errorProvider;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip cmsNotifyIcon;
        private ToolStripMenuItem tsmiConfigure;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiExit;
        private DataGridView dgvSettings;
        private RichTextBox rtxtLog;
        private Button btnCancel;
        private Button btnSave;
        private DateTimePicker dtInterval;
        private Timer timer;
        private Panel pnlPolling;
        private Label lblPolling;
        private Timer timerPanel;
        private Label lblpollingtarget;
        private CheckBox chkbLocalbackup;
        private TextBox txtLocalBackup;
        private Label lblLocalBackup;
        private Button btnLocalBackup; 
    } 
}
