namespace CalendarNotepad
{
    partial class Setting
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
            this.lblCity = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblBoxHeight = new System.Windows.Forms.Label();
            this.lblTooltipDelay = new System.Windows.Forms.Label();
            this.lblWRfreshTime = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.nudBoxHeight = new System.Windows.Forms.NumericUpDown();
            this.nudTooltipDelay = new System.Windows.Forms.NumericUpDown();
            this.nudWRfreshTime = new System.Windows.Forms.NumericUpDown();
            this.chkShowMonthNav = new System.Windows.Forms.CheckBox();
            this.chkIsCheckUpdate = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudBoxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTooltipDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWRfreshTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(15, 19);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(113, 12);
            this.lblCity.TabIndex = 0;
            this.lblCity.Text = "城市";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(15, 49);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(113, 12);
            this.lblColor.TabIndex = 2;
            this.lblColor.Text = "天气文字颜色";
            // 
            // lblBoxHeight
            // 
            this.lblBoxHeight.AutoSize = true;
            this.lblBoxHeight.Location = new System.Drawing.Point(15, 79);
            this.lblBoxHeight.Name = "lblBoxHeight";
            this.lblBoxHeight.Size = new System.Drawing.Size(113, 12);
            this.lblBoxHeight.TabIndex = 4;
            this.lblBoxHeight.Text = "记事框高度";
            // 
            // lblTooltipDelay
            // 
            this.lblTooltipDelay.AutoSize = true;
            this.lblTooltipDelay.Location = new System.Drawing.Point(15, 109);
            this.lblTooltipDelay.Name = "lblTooltipDelay";
            this.lblTooltipDelay.Size = new System.Drawing.Size(113, 12);
            this.lblTooltipDelay.TabIndex = 6;
            this.lblTooltipDelay.Text = "提醒显示秒数";
            // 
            // lblWRfreshTime
            // 
            this.lblWRfreshTime.AutoSize = true;
            this.lblWRfreshTime.Location = new System.Drawing.Point(15, 139);
            this.lblWRfreshTime.Name = "lblWRfreshTime";
            this.lblWRfreshTime.Size = new System.Drawing.Size(113, 12);
            this.lblWRfreshTime.TabIndex = 8;
            this.lblWRfreshTime.Text = "天气刷新间隔(小时)";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(140, 15);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(120, 21);
            this.txtCity.TabIndex = 1;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(140, 45);
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(120, 21);
            this.btnColor.TabIndex = 3;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // nudBoxHeight
            // 
            this.nudBoxHeight.Location = new System.Drawing.Point(140, 75);
            this.nudBoxHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudBoxHeight.Name = "nudBoxHeight";
            this.nudBoxHeight.Size = new System.Drawing.Size(120, 21);
            this.nudBoxHeight.TabIndex = 5;
            // 
            // nudTooltipDelay
            // 
            this.nudTooltipDelay.Location = new System.Drawing.Point(140, 105);
            this.nudTooltipDelay.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudTooltipDelay.Name = "nudTooltipDelay";
            this.nudTooltipDelay.Size = new System.Drawing.Size(120, 21);
            this.nudTooltipDelay.TabIndex = 7;
            // 
            // nudWRfreshTime
            // 
            this.nudWRfreshTime.Location = new System.Drawing.Point(140, 135);
            this.nudWRfreshTime.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudWRfreshTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWRfreshTime.Name = "nudWRfreshTime";
            this.nudWRfreshTime.Size = new System.Drawing.Size(120, 21);
            this.nudWRfreshTime.TabIndex = 9;
            // 
            // chkShowMonthNav
            // 
            this.chkShowMonthNav.AutoSize = true;
            this.chkShowMonthNav.Location = new System.Drawing.Point(17, 165);
            this.chkShowMonthNav.Name = "chkShowMonthNav";
            this.chkShowMonthNav.Size = new System.Drawing.Size(108, 16);
            this.chkShowMonthNav.TabIndex = 10;
            this.chkShowMonthNav.Text = "显示月份切换按钮";
            // 
            // chkIsCheckUpdate
            // 
            this.chkIsCheckUpdate.AutoSize = true;
            this.chkIsCheckUpdate.Location = new System.Drawing.Point(140, 165);
            this.chkIsCheckUpdate.Name = "chkIsCheckUpdate";
            this.chkIsCheckUpdate.Size = new System.Drawing.Size(108, 16);
            this.chkIsCheckUpdate.TabIndex = 11;
            this.chkIsCheckUpdate.Text = "启动时检查更新";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Setting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(275, 230);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblBoxHeight);
            this.Controls.Add(this.lblTooltipDelay);
            this.Controls.Add(this.lblWRfreshTime);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.nudBoxHeight);
            this.Controls.Add(this.nudTooltipDelay);
            this.Controls.Add(this.nudWRfreshTime);
            this.Controls.Add(this.chkShowMonthNav);
            this.Controls.Add(this.chkIsCheckUpdate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件设置";
            ((System.ComponentModel.ISupportInitialize)(this.nudBoxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTooltipDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWRfreshTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblBoxHeight;
        private System.Windows.Forms.Label lblTooltipDelay;
        private System.Windows.Forms.Label lblWRfreshTime;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.NumericUpDown nudBoxHeight;
        private System.Windows.Forms.NumericUpDown nudTooltipDelay;
        private System.Windows.Forms.NumericUpDown nudWRfreshTime;
        private System.Windows.Forms.CheckBox chkShowMonthNav;
        private System.Windows.Forms.CheckBox chkIsCheckUpdate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
