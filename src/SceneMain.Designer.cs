namespace scissorsPractice
{
    partial class SceneMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneMain));
            btnTraining = new Button();
            picLogo = new PictureBox();
            labNameVersion = new Label();
            grbUserInfo = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            txtName = new TextBox();
            labName = new Label();
            txtUserId = new TextBox();
            labUserId = new Label();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            grbUserInfo.SuspendLayout();
            SuspendLayout();
            // 
            // btnTraining
            // 
            btnTraining.Font = new Font("PMingLiU", 18F);
            btnTraining.Location = new Point(363, 306);
            btnTraining.Margin = new Padding(4);
            btnTraining.Name = "btnTraining";
            btnTraining.Size = new Size(121, 65);
            btnTraining.TabIndex = 20;
            btnTraining.Text = "訓練";
            btnTraining.UseVisualStyleBackColor = true;
            btnTraining.Click += btnTraining_Click;
            // 
            // picLogo
            // 
            picLogo.Image = Properties.Resources.emvlogo_banner_with_slogan;
            picLogo.Location = new Point(0, 3);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(845, 99);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 32;
            picLogo.TabStop = false;
            // 
            // labNameVersion
            // 
            labNameVersion.Font = new Font("PMingLiU", 20.25F);
            labNameVersion.Location = new Point(0, 109);
            labNameVersion.Name = "labNameVersion";
            labNameVersion.Size = new Size(845, 34);
            labNameVersion.TabIndex = 37;
            labNameVersion.Text = "-------------------------";
            labNameVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // grbUserInfo
            // 
            grbUserInfo.Controls.Add(label2);
            grbUserInfo.Controls.Add(label1);
            grbUserInfo.Controls.Add(txtName);
            grbUserInfo.Controls.Add(labName);
            grbUserInfo.Controls.Add(txtUserId);
            grbUserInfo.Controls.Add(labUserId);
            grbUserInfo.Font = new Font("PMingLiU", 12F);
            grbUserInfo.Location = new Point(0, 161);
            grbUserInfo.Margin = new Padding(4);
            grbUserInfo.Name = "grbUserInfo";
            grbUserInfo.Padding = new Padding(4);
            grbUserInfo.Size = new Size(845, 93);
            grbUserInfo.TabIndex = 1;
            grbUserInfo.TabStop = false;
            grbUserInfo.Text = "會員資料";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(436, 44);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(11, 16);
            label2.TabIndex = 5;
            label2.Text = ":";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(135, 44);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(11, 16);
            label1.TabIndex = 4;
            label1.Text = ":";
            // 
            // txtName
            // 
            txtName.Location = new Point(448, 39);
            txtName.Margin = new Padding(4);
            txtName.Name = "txtName";
            txtName.ReadOnly = true;
            txtName.Size = new Size(239, 27);
            txtName.TabIndex = 3;
            // 
            // labName
            // 
            labName.Location = new Point(332, 44);
            labName.Margin = new Padding(4, 0, 4, 0);
            labName.Name = "labName";
            labName.Size = new Size(100, 16);
            labName.TabIndex = 2;
            labName.Text = "名稱";
            labName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserId
            // 
            txtUserId.Location = new Point(148, 39);
            txtUserId.Margin = new Padding(4);
            txtUserId.Name = "txtUserId";
            txtUserId.ReadOnly = true;
            txtUserId.Size = new Size(116, 27);
            txtUserId.TabIndex = 1;
            // 
            // labUserId
            // 
            labUserId.Location = new Point(29, 44);
            labUserId.Margin = new Padding(4, 0, 4, 0);
            labUserId.Name = "labUserId";
            labUserId.Size = new Size(104, 16);
            labUserId.TabIndex = 0;
            labUserId.Text = "會員編號";
            labUserId.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SceneMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 224, 192);
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(845, 420);
            Controls.Add(grbUserInfo);
            Controls.Add(labNameVersion);
            Controls.Add(picLogo);
            Controls.Add(btnTraining);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            Name = "SceneMain";
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += SceneMain_FormClosing;
            Load += SceneMain_Load;
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            grbUserInfo.ResumeLayout(false);
            grbUserInfo.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Button btnTraining;
        private PictureBox picLogo;
        private Label labNameVersion;
        private GroupBox grbUserInfo;
        private TextBox txtName;
        private TextBox txtUserId;
        private Label labName;
        private Label labUserId;
        private Label label2;
        private Label label1;
    }
}
