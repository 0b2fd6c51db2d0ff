namespace CalendarNotepad
{
    partial class AddEvent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.rtbContent = new System.Windows.Forms.RichTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.lstAlarms = new System.Windows.Forms.ListBox();
            this.dtpAlarm = new System.Windows.Forms.DateTimePicker();
            this.btnAddAlarm = new System.Windows.Forms.Button();
            this.btnUpdateAlarm = new System.Windows.Forms.Button();
            this.btnDeleteAlarm = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 12);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(0, 12);
            this.lblDate.TabIndex = 0;
            // 
            // rtbContent
            // 
            this.rtbContent.Location = new System.Drawing.Point(12, 32);
            this.rtbContent.Name = "rtbContent";
            this.rtbContent.Size = new System.Drawing.Size(360, 200);
            this.rtbContent.TabIndex = 1;
            this.rtbContent.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(216, 238);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(297, 238);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Location = new System.Drawing.Point(12, 275);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(53, 12);
            this.lblAlarm.TabIndex = 4;
            this.lblAlarm.Text = "提醒时间";
            // 
            // lstAlarms
            // 
            this.lstAlarms.DisplayMember = "AlarmDate";
            this.lstAlarms.FormatString = "yyyy-MM-dd HH:mm";
            this.lstAlarms.FormattingEnabled = true;
            this.lstAlarms.ItemHeight = 12;
            this.lstAlarms.Location = new System.Drawing.Point(12, 295);
            this.lstAlarms.Name = "lstAlarms";
            this.lstAlarms.Size = new System.Drawing.Size(198, 88);
            this.lstAlarms.TabIndex = 5;
            this.lstAlarms.SelectedIndexChanged += new System.EventHandler(this.lstAlarms_SelectedIndexChanged);
            // 
            // dtpAlarm
            // 
            this.dtpAlarm.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpAlarm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAlarm.Location = new System.Drawing.Point(216, 295);
            this.dtpAlarm.Name = "dtpAlarm";
            this.dtpAlarm.ShowUpDown = true;
            this.dtpAlarm.Size = new System.Drawing.Size(156, 21);
            this.dtpAlarm.TabIndex = 6;
            // 
            // btnAddAlarm
            // 
            this.btnAddAlarm.Location = new System.Drawing.Point(297, 322);
            this.btnAddAlarm.Name = "btnAddAlarm";
            this.btnAddAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnAddAlarm.TabIndex = 7;
            this.btnAddAlarm.Text = "添加提醒";
            this.btnAddAlarm.Click += new System.EventHandler(this.btnAddAlarm_Click);
            // 
            // btnUpdateAlarm
            // 
            this.btnUpdateAlarm.Location = new System.Drawing.Point(297, 351);
            this.btnUpdateAlarm.Name = "btnUpdateAlarm";
            this.btnUpdateAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateAlarm.TabIndex = 8;
            this.btnUpdateAlarm.Text = "修改提醒";
            this.btnUpdateAlarm.Click += new System.EventHandler(this.btnUpdateAlarm_Click);
            // 
            // btnDeleteAlarm
            // 
            this.btnDeleteAlarm.Location = new System.Drawing.Point(216, 351);
            this.btnDeleteAlarm.Name = "btnDeleteAlarm";
            this.btnDeleteAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAlarm.TabIndex = 9;
            this.btnDeleteAlarm.Text = "删除提醒";
            this.btnDeleteAlarm.Click += new System.EventHandler(this.btnDeleteAlarm_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(297, 380);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 415);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.rtbContent);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblAlarm);
            this.Controls.Add(this.lstAlarms);
            this.Controls.Add(this.dtpAlarm);
            this.Controls.Add(this.btnAddAlarm);
            this.Controls.Add(this.btnUpdateAlarm);
            this.Controls.Add(this.btnDeleteAlarm);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEvent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "记事";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.RichTextBox rtbContent;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.ListBox lstAlarms;
        private System.Windows.Forms.DateTimePicker dtpAlarm;
        private System.Windows.Forms.Button btnAddAlarm;
        private System.Windows.Forms.Button btnUpdateAlarm;
        private System.Windows.Forms.Button btnDeleteAlarm;
        private System.Windows.Forms.Button btnClose;
    }
}
