using System.Drawing;
using System.Windows.Forms;

namespace scissorsPractice
{
    partial class Login
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        // 語言切換控制項
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labSystemInfo;
        private System.Windows.Forms.Label labReaderStatus;
        private System.Windows.Forms.PictureBox picConnectStatus;
        private System.Windows.Forms.PictureBox picRfid;
        private System.Windows.Forms.Label labConnectStatus;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.TextBox txtUserLog;
        private System.Windows.Forms.Label labErrorCode;
        private System.Windows.Forms.Label labNameVersion;
        private System.Windows.Forms.TextBox txtSystemLog;
        private System.Windows.Forms.Label labLanguageIcon;
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            panel2 = new Panel();
            labLanguageIcon = new Label();
            cmbLanguage = new ComboBox();
            labNameVersion = new Label();
            picLogo = new PictureBox();
            panel1 = new Panel();
            picRfid = new PictureBox();
            groupBox1 = new GroupBox();
            txtUserLog = new TextBox();
            labSystemInfo = new Label();
            labErrorCode = new Label();
            labConnectStatus = new Label();
            picConnectStatus = new PictureBox();
            labReaderStatus = new Label();
            groupBox2 = new GroupBox();
            txtSystemLog = new TextBox();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picRfid).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picConnectStatus).BeginInit();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.BackColor = Color.LightSkyBlue;
            panel2.Controls.Add(labLanguageIcon);
            panel2.Controls.Add(cmbLanguage);
            panel2.Controls.Add(labNameVersion);
            panel2.Controls.Add(picLogo);
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(3, 4, 3, 4);
            panel2.Name = "panel2";
            panel2.Size = new Size(934, 131);
            panel2.TabIndex = 11;
            // 
            // labLanguageIcon
            // 
            labLanguageIcon.BackColor = Color.LightSkyBlue;
            labLanguageIcon.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labLanguageIcon.ForeColor = Color.DarkBlue;
            labLanguageIcon.Location = new Point(750, 19);
            labLanguageIcon.Name = "labLanguageIcon";
            labLanguageIcon.Size = new Size(36, 37);
            labLanguageIcon.TabIndex = 101;
            labLanguageIcon.Text = "🌐";
            labLanguageIcon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbLanguage
            // 
            cmbLanguage.BackColor = Color.White;
            cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLanguage.Font = new Font("PMingLiU", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
            cmbLanguage.FormattingEnabled = true;
            cmbLanguage.Items.AddRange(new object[] { "English", "繁體中文", "简体中文" });
            cmbLanguage.Location = new Point(787, 26);
            cmbLanguage.Name = "cmbLanguage";
            cmbLanguage.Size = new Size(135, 24);
            cmbLanguage.TabIndex = 100;
            cmbLanguage.SelectedIndexChanged += cmbLanguage_SelectedIndexChanged;
            // 
            // labNameVersion
            // 
            labNameVersion.Font = new System.Drawing.Font("PMingLiU", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            labNameVersion.Location = new Point(3, 89);
            labNameVersion.Name = "labNameVersion";
            labNameVersion.Size = new Size(928, 34);
            labNameVersion.TabIndex = 10;
            labNameVersion.Text = "-------------------------";
            labNameVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picLogo
            // 
            picLogo.Image = Properties.Resources.emvlogo_banner_with_slogan;
            picLogo.Location = new Point(3, 3);
            picLogo.Margin = new Padding(3, 4, 3, 4);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(931, 82);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 12;
            picLogo.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.AliceBlue;
            panel1.Controls.Add(picRfid);
            panel1.Location = new Point(-2, 135);
            panel1.Margin = new Padding(3, 4, 3, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(936, 264);
            panel1.TabIndex = 12;
            // 
            // picRfid
            // 
            picRfid.Image = Properties.Resources.rfidBg;
            picRfid.Location = new Point(303, -1);
            picRfid.Margin = new Padding(3, 4, 3, 4);
            picRfid.Name = "picRfid";
            picRfid.Size = new Size(336, 262);
            picRfid.SizeMode = PictureBoxSizeMode.Zoom;
            picRfid.TabIndex = 13;
            picRfid.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = SystemColors.Control;
            groupBox1.Controls.Add(txtUserLog);
            groupBox1.Controls.Add(labSystemInfo);
            groupBox1.Location = new Point(0, 399);
            groupBox1.Margin = new Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 4, 3, 4);
            groupBox1.Size = new Size(934, 96);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            // 
            // txtUserLog
            // 
            txtUserLog.BackColor = SystemColors.Control;
            txtUserLog.BorderStyle = BorderStyle.None;
            txtUserLog.Font = new Font("PMingLiU", 12F);
            txtUserLog.Location = new Point(167, 36);
            txtUserLog.Multiline = true;
            txtUserLog.Name = "txtUserLog";
            txtUserLog.ReadOnly = true;
            txtUserLog.Size = new Size(753, 46);
            txtUserLog.TabIndex = 9;
            // 
            // labSystemInfo
            // 
            labSystemInfo.Font = new Font("PMingLiU", 12F);
            labSystemInfo.ImageAlign = ContentAlignment.MiddleLeft;
            labSystemInfo.Location = new Point(61, 36);
            labSystemInfo.Name = "labSystemInfo";
            labSystemInfo.Size = new Size(98, 46);
            labSystemInfo.TabIndex = 5;
            labSystemInfo.Text = "系統信息:";
            labSystemInfo.TextAlign = ContentAlignment.TopRight;
            // 
            // labErrorCode
            // 
            labErrorCode.Font = new Font("PMingLiU", 12F);
            labErrorCode.Location = new Point(73, 60);
            labErrorCode.Name = "labErrorCode";
            labErrorCode.Size = new Size(90, 26);
            labErrorCode.TabIndex = 7;
            labErrorCode.Text = "錯誤碼:";
            labErrorCode.TextAlign = ContentAlignment.TopRight;
            // 
            // labConnectStatus
            // 
            labConnectStatus.AutoSize = true;
            labConnectStatus.Font = new Font("PMingLiU", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
            labConnectStatus.Location = new Point(243, 27);
            labConnectStatus.Name = "labConnectStatus";
            labConnectStatus.Size = new Size(55, 16);
            labConnectStatus.TabIndex = 3;
            labConnectStatus.Text = "未連接";
            // 
            // picConnectStatus
            // 
            picConnectStatus.Image = Properties.Resources.lightRed;
            picConnectStatus.Location = new Point(193, 19);
            picConnectStatus.Margin = new Padding(3, 4, 3, 4);
            picConnectStatus.Name = "picConnectStatus";
            picConnectStatus.Size = new Size(45, 32);
            picConnectStatus.SizeMode = PictureBoxSizeMode.Zoom;
            picConnectStatus.TabIndex = 2;
            picConnectStatus.TabStop = false;
            // 
            // labReaderStatus
            // 
            labReaderStatus.AutoSize = true;
            labReaderStatus.Font = new Font("PMingLiU", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
            labReaderStatus.Location = new Point(40, 27);
            labReaderStatus.Name = "labReaderStatus";
            labReaderStatus.Size = new Size(123, 16);
            labReaderStatus.TabIndex = 0;
            labReaderStatus.Text = "會員讀卡器狀態:";
            // 
            // groupBox2
            // 
            groupBox2.BackColor = SystemColors.Control;
            groupBox2.Controls.Add(txtSystemLog);
            groupBox2.Controls.Add(labErrorCode);
            groupBox2.Controls.Add(labConnectStatus);
            groupBox2.Controls.Add(labReaderStatus);
            groupBox2.Controls.Add(picConnectStatus);
            groupBox2.Location = new Point(0, 493);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(934, 111);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // 
            // txtSystemLog
            // 
            txtSystemLog.BackColor = SystemColors.Control;
            txtSystemLog.BorderStyle = BorderStyle.None;
            txtSystemLog.Font = new Font("Microsoft JhengHei UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 136);
            txtSystemLog.Location = new Point(173, 60);
            txtSystemLog.Multiline = true;
            txtSystemLog.Name = "txtSystemLog";
            txtSystemLog.ReadOnly = true;
            txtSystemLog.Size = new Size(753, 46);
            txtSystemLog.TabIndex = 8;
            // 
            // Login
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(934, 608);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(2400, 100);
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += Login_FormClosed;
            Load += Login_Load;
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picRfid).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picConnectStatus).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
