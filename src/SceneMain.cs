/*
 * Shows the signed-in user's id and name with localized labels and the logo, and opens the game
 * window when the training button is clicked and the Bluetooth dialog reports it is ready.
 */
using Newtonsoft.Json;
using scissorsPractice.Properties;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace scissorsPractice
{
    public partial class SceneMain : Form
    {
        SceneGame game;
        public SceneMain()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            
        }
        private void SceneMain_Load(object sender, EventArgs e)
        {
            this.Icon = scissorsPractice.Properties.Resources.icon;
            if (Common.debugMode)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = Common.debugWindowsPosition;
            }
            labNameVersion.Text = Common.productNameVersion;
            this.Text = Common.productName;
            txtUserId.Text = Common.userId;
            txtName.Text = Common.cardName;
            labName.Text = LocalManager.GetString("Name");
            labUserId.Text = LocalManager.GetString("UserId");
            grbUserInfo.Text = LocalManager.GetString("UserInfo");
            btnTraining.Text = LocalManager.GetString("Training");
            picLogo.Image = Common.logoImg;
        }
        /// <summary>
        /// The Bluetooth dialog is modal, so the game opens only after it closes with allReady set;
        /// the dialog is disposed when this method returns, and each click creates a new game form.
        /// </summary>
        private void btnTraining_Click(object sender, EventArgs e)
        {
            using Bluetooth frmB = new Bluetooth();
            frmB.ShowDialog();
            if (frmB.allReady == false) return;
            game = new SceneGame();
            game.Show();
        }
        private void SceneMain_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
