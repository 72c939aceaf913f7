namespace scissorsPractice
{
    partial class Bluetooth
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
            grbConnection = new GroupBox();
            labStatus = new Label();
            labStatusValue = new Label();
            btnConnect = new Button();
            grbSetting = new GroupBox();
            labSetting = new Label();
            labSettingValue = new Label();
            labSelectedAddress = new Label();
            labSelectedAddressValue = new Label();
            lvDevices = new ListView();
            colDeviceName = new ColumnHeader();
            colAddress = new ColumnHeader();
            colAuthenticated = new ColumnHeader();
            colConnected = new ColumnHeader();
            colDeviceClass = new ColumnHeader();
            colServiceCount = new ColumnHeader();
            btnReset = new Button();
            btnSelect = new Button();
            grbConnection.SuspendLayout();
            grbSetting.SuspendLayout();
            SuspendLayout();
            // 
            // grbConnection
            // 
            grbConnection.Controls.Add(labStatus);
            grbConnection.Controls.Add(labStatusValue);
            grbConnection.Controls.Add(btnConnect);
            grbConnection.Font = new Font("PMingLiU", 12F);
            grbConnection.Location = new Point(12, 12);
            grbConnection.Name = "grbConnection";
            grbConnection.Size = new Size(660, 76);
            grbConnection.TabIndex = 0;
            grbConnection.TabStop = false;
            grbConnection.Text = "藍牙連接";
            // 
            // labStatus
            // 
            labStatus.Location = new Point(15, 34);
            labStatus.Name = "labStatus";
            labStatus.Size = new Size(120, 20);
            labStatus.TabIndex = 0;
            labStatus.Text = "狀態:";
            // 
            // labStatusValue
            // 
            labStatusValue.Location = new Point(140, 34);
            labStatusValue.Name = "labStatusValue";
            labStatusValue.Size = new Size(380, 20);
            labStatusValue.TabIndex = 1;
            // 
            // btnConnect
            // 
            btnConnect.Location = new Point(530, 26);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(115, 36);
            btnConnect.TabIndex = 2;
            btnConnect.Text = "連接";
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += btnConnect_Click;
            // 
            // grbSetting
            // 
            grbSetting.Controls.Add(labSetting);
            grbSetting.Controls.Add(labSettingValue);
            grbSetting.Controls.Add(labSelectedAddress);
            grbSetting.Controls.Add(labSelectedAddressValue);
            grbSetting.Controls.Add(lvDevices);
            grbSetting.Controls.Add(btnReset);
            grbSetting.Controls.Add(btnSelect);
            grbSetting.Font = new Font("PMingLiU", 12F);
            grbSetting.Location = new Point(12, 98);
            grbSetting.Name = "grbSetting";
            grbSetting.Size = new Size(660, 320);
            grbSetting.TabIndex = 1;
            grbSetting.TabStop = false;
            grbSetting.Text = "藍牙設定";
            // 
            // labSetting
            // 
            labSetting.Location = new Point(15, 32);
            labSetting.Name = "labSetting";
            labSetting.Size = new Size(220, 20);
            labSetting.TabIndex = 0;
            labSetting.Text = "設定:";
            // 
            // labSettingValue
            // 
            labSettingValue.Location = new Point(240, 32);
            labSettingValue.Name = "labSettingValue";
            labSettingValue.Size = new Size(400, 20);
            labSettingValue.TabIndex = 1;
            // 
            // labSelectedAddress
            // 
            labSelectedAddress.Location = new Point(15, 60);
            labSelectedAddress.Name = "labSelectedAddress";
            labSelectedAddress.Size = new Size(220, 20);
            labSelectedAddress.TabIndex = 2;
            labSelectedAddress.Text = "已選取藍牙地址:";
            // 
            // labSelectedAddressValue
            // 
            labSelectedAddressValue.Location = new Point(240, 60);
            labSelectedAddressValue.Name = "labSelectedAddressValue";
            labSelectedAddressValue.Size = new Size(400, 20);
            labSelectedAddressValue.TabIndex = 3;
            // 
            // lvDevices
            // 
            lvDevices.Columns.AddRange(new ColumnHeader[] { colDeviceName, colAddress, colAuthenticated, colConnected, colDeviceClass, colServiceCount });
            lvDevices.FullRowSelect = true;
            lvDevices.HideSelection = false;
            lvDevices.Location = new Point(15, 90);
            lvDevices.MultiSelect = false;
            lvDevices.Name = "lvDevices";
            lvDevices.Size = new Size(630, 170);
            lvDevices.TabIndex = 4;
            lvDevices.UseCompatibleStateImageBehavior = false;
            lvDevices.View = View.Details;
            // 
            // colDeviceName
            // 
            colDeviceName.Text = "裝置名稱";
            colDeviceName.Width = 110;
            // 
            // colAddress
            // 
            colAddress.Text = "地址";
            colAddress.Width = 130;
            // 
            // colAuthenticated
            // 
            colAuthenticated.Text = "已Windows驗證";
            colAuthenticated.Width = 110;
            // 
            // colConnected
            // 
            colConnected.Text = "已連接";
            colConnected.Width = 80;
            // 
            // colDeviceClass
            // 
            colDeviceClass.Text = "裝置別類";
            colDeviceClass.Width = 90;
            // 
            // colServiceCount
            // 
            colServiceCount.Text = "已安裝服務數量";
            colServiceCount.Width = 105;
            // 
            // btnReset
            // 
            btnReset.Location = new Point(15, 270);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(150, 36);
            btnReset.TabIndex = 5;
            btnReset.Text = "重新探索";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // btnSelect
            // 
            btnSelect.Location = new Point(175, 270);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(115, 36);
            btnSelect.TabIndex = 6;
            btnSelect.Text = "選取";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += btnSelect_Click;
            // 
            // Bluetooth
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(684, 430);
            Controls.Add(grbConnection);
            Controls.Add(grbSetting);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Bluetooth";
            StartPosition = FormStartPosition.CenterParent;
            Load += Bluetooth_Load;
            grbConnection.ResumeLayout(false);
            grbSetting.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private GroupBox grbConnection;
        private Label labStatus;
        private Label labStatusValue;
        private Button btnConnect;
        private GroupBox grbSetting;
        private Label labSetting;
        private Label labSettingValue;
        private Label labSelectedAddress;
        private Label labSelectedAddressValue;
        private ListView lvDevices;
        private ColumnHeader colDeviceName;
        private ColumnHeader colAddress;
        private ColumnHeader colAuthenticated;
        private ColumnHeader colConnected;
        private ColumnHeader colDeviceClass;
        private ColumnHeader colServiceCount;
        private Button btnReset;
        private Button btnSelect;
    }
}
