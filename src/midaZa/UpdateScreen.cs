using System.Windows.Forms;

namespace midaZa
{
    public class UpdateScreen : Form
    {
        /// <summary>
        /// Install is only offered once the setup file of the new version is downloaded.
        /// </summary>
        public UpdateScreen(string latestVersion, bool downloadComplete)
        {
            InitializeComponent();

            updateLabel.Text = "Version " + latestVersion + " of the bralaRio Agent is ready to install. Install it now?";
            installButton.Enabled = downloadComplete;
        }

        private System.Windows.Forms.Label updateLabel;
        private System.Windows.Forms.Button installButton;
        private System.Windows.Forms.Button laterButton;

        private void InitializeComponent()
        {
            this.updateLabel = new System.Windows.Forms.Label();
            this.installButton = new System.Windows.Forms.Button();
            this.laterButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // updateLabel
            // 
            this.updateLabel.Location = new System.Drawing.Point(12, 12);
            this.updateLabel.Name = "updateLabel";
            this.updateLabel.Size = new System.Drawing.Size(300, 40);
            this.updateLabel.TabIndex = 0;
            // 
            // installButton
            // 
            this.installButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.installButton.Location = new System.Drawing.Point(156, 62);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(75, 23);
            this.installButton.TabIndex = 1;
            this.installButton.Text = "Install";
            // 
            // laterButton
            // 
            this.laterButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.laterButton.Location = new System.Drawing.Point(237, 62);
            this.laterButton.Name = "laterButton";
            this.laterButton.Size = new System.Drawing.Size(75, 23);
            this.laterButton.TabIndex = 2;
            this.laterButton.Text = "Later";
            // 
            // UpdateScreen
            // 
            this.AcceptButton = this.installButton;
            this.CancelButton = this.laterButton;
            this.ClientSize = new System.Drawing.Size(324, 97);
            this.Controls.Add(this.updateLabel);
            this.Controls.Add(this.installButton);
            this.Controls.Add(this.laterButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "bralaRio Agent Update";
            this.ResumeLayout(false);
        }
    }
}
