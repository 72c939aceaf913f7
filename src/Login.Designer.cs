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
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picConnectStatus;
        private System.Windows.Forms.PictureBox picRfid;
        private System.Windows.Forms.Label labConnectStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox labUserLog;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labNameVersion;
        private System.Windows.Forms.TextBox labSystemLog;
        private System.Windows.Forms.Label picLanguageIcon;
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
            picLanguageIcon = new Label();
            cmbLanguage = new ComboBox();
            labNameVersion = new Label();
            pictureBox1 = new PictureBox();
            panel1 = new Panel();
            picRfid = new PictureBox();
            groupBox1 = new GroupBox();
            labUserLog = new TextBox();
            label3 = new Label();
            label6 = new Label();
            labConnectStatus = new Label();
            picConnectStatus = new PictureBox();
            label2 = new Label();
            groupBox2 = new GroupBox();
            labSystemLog = new TextBox();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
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
            panel2.Controls.Add(picLanguageIcon);
            panel2.Controls.Add(cmbLanguage);
            panel2.Controls.Add(labNameVersion);
            panel2.Controls.Add(pictureBox1);
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(3, 4, 3, 4);
            panel2.Name = "panel2";
            panel2.Size = new Size(934, 131);
            panel2.TabIndex = 11;
            // 
            // picLanguageIcon
            // 
            picLanguageIcon.BackColor = Color.LightSkyBlue;
            picLanguageIcon.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            picLanguageIcon.ForeColor = Color.DarkBlue;
            picLanguageIcon.Location = new Point(750, 19);
            picLanguageIcon.Name = "picLanguageIcon";
            picLanguageIcon.Size = new Size(36, 37);
            picLanguageIcon.TabIndex = 101;
            picLanguageIcon.Text = "🌐";
            picLanguageIcon.TextAlign = ContentAlignment.MiddleCenter;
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
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.emvlogo_banner_with_slogan;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Margin = new Padding(3, 4, 3, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(931, 82);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 12;
            pictureBox1.TabStop = false;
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
            groupBox1.Controls.Add(labUserLog);
            groupBox1.Controls.Add(label3);
            groupBox1.Location = new Point(0, 399);
            groupBox1.Margin = new Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 4, 3, 4);
            groupBox1.Size = new Size(934, 96);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            // 
            // labUserLog
            // 
            labUserLog.BackColor = SystemColors.Control;
            labUserLog.BorderStyle = BorderStyle.None;
            labUserLog.Font = new Font("PMingLiU", 12F);
            labUserLog.Location = new Point(167, 36);
            labUserLog.Multiline = true;
            labUserLog.Name = "labUserLog";
            labUserLog.ReadOnly = true;
            labUserLog.Size = new Size(753, 46);
            labUserLog.TabIndex = 9;
            // 
            // label3
            // 
            label3.Font = new Font("PMingLiU", 12F);
            label3.ImageAlign = ContentAlignment.MiddleLeft;
            label3.Location = new Point(61, 36);
            label3.Name = "label3";
            label3.Size = new Size(98, 46);
            label3.TabIndex = 5;
            label3.Text = "系統信息:";
            label3.TextAlign = ContentAlignment.TopRight;
            // 
            // label6
            // 
            label6.Font = new Font("PMingLiU", 12F);
            label6.Location = new Point(73, 60);
            label6.Name = "label6";
            label6.Size = new Size(90, 26);
            label6.TabIndex = 7;
            label6.Text = "錯誤碼:";
            label6.TextAlign = ContentAlignment.TopRight;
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
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("PMingLiU", 12F, FontStyle.Regular, GraphicsUnit.Point, 136);
            label2.Location = new Point(40, 27);
            label2.Name = "label2";
            label2.Size = new Size(123, 16);
            label2.TabIndex = 0;
            label2.Text = "會員讀卡器狀態:";
            // 
            // groupBox2
            // 
            groupBox2.BackColor = SystemColors.Control;
            groupBox2.Controls.Add(labSystemLog);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(labConnectStatus);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(picConnectStatus);
            groupBox2.Location = new Point(0, 493);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(934, 111);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // 
            // labSystemLog
            // 
            labSystemLog.BackColor = SystemColors.Control;
            labSystemLog.BorderStyle = BorderStyle.None;
            labSystemLog.Font = new Font("Microsoft JhengHei UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 136);
            labSystemLog.Location = new Point(173, 60);
            labSystemLog.Multiline = true;
            labSystemLog.Name = "labSystemLog";
            labSystemLog.ReadOnly = true;
            labSystemLog.Size = new Size(753, 46);
            labSystemLog.TabIndex = 8;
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
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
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
