namespace scissorsPractice {
    partial class SceneGame {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneGame));
            webCrehab = new Panel();
            SuspendLayout();
            // 
            // webCrehab
            // 
            webCrehab.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            webCrehab.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            webCrehab.BorderStyle = BorderStyle.FixedSingle;
            webCrehab.Location = new Point(1, -1);
            webCrehab.Margin = new Padding(0);
            webCrehab.Name = "webCrehab";
            webCrehab.Size = new Size(1263, 1010);
            webCrehab.TabIndex = 0;
            // 
            // SceneGame
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1264, 1011);
            Controls.Add(webCrehab);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            Name = "SceneGame";
            StartPosition = FormStartPosition.CenterParent;
            WindowState = FormWindowState.Maximized;
            FormClosing += SceneGame_FormClosing;
            Load += SceneGame_Load;
            ResumeLayout(false);
        }

        #endregion
        private Panel webCrehab;
    }
}
