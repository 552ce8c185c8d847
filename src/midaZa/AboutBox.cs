using System.Reflection;
using System.Windows.Forms;

namespace midaZa
{
    public class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Button okButton;

        private void InitializeComponent()
        {
            this.productNameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productNameLabel
            // 
            this.productNameLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productNameLabel.Location = new System.Drawing.Point(12, 12);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(260, 25);
            this.productNameLabel.TabIndex = 0;
            this.productNameLabel.Text = "bralaRio Agent";
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(14, 45);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(258, 18);
            this.versionLabel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(197, 75);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(284, 110);
            this.Controls.Add(this.productNameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About bralaRio Agent";
            this.ResumeLayout(false);
        }
    }
}
