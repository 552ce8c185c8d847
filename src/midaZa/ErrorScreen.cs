using System;
using System.Windows.Forms;

namespace midaZa
{
    public class ErrorScreen : Form
    {
        public ErrorScreen(Exception exceptionData)
        {
            InitializeComponent();

            errorMessageLabel.Text = "The bralaRio Agent has encountered an error: " + exceptionData.Message;
            errorDetailsTextBox.Text = exceptionData.ToString();
        }

        private System.Windows.Forms.Label errorMessageLabel;
        private System.Windows.Forms.TextBox errorDetailsTextBox;
        private System.Windows.Forms.Button closeButton;

        private void InitializeComponent()
        {
            this.errorMessageLabel = new System.Windows.Forms.Label();
            this.errorDetailsTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // errorMessageLabel
            // 
            this.errorMessageLabel.Location = new System.Drawing.Point(12, 9);
            this.errorMessageLabel.Name = "errorMessageLabel";
            this.errorMessageLabel.Size = new System.Drawing.Size(420, 30);
            this.errorMessageLabel.TabIndex = 2;
            // 
            // errorDetailsTextBox
            // 
            this.errorDetailsTextBox.Location = new System.Drawing.Point(12, 42);
            this.errorDetailsTextBox.Multiline = true;
            this.errorDetailsTextBox.Name = "errorDetailsTextBox";
            this.errorDetailsTextBox.ReadOnly = true;
            this.errorDetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.errorDetailsTextBox.Size = new System.Drawing.Size(420, 120);
            this.errorDetailsTextBox.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(357, 170);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            // 
            // ErrorScreen
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(444, 205);
            this.Controls.Add(this.errorMessageLabel);
            this.Controls.Add(this.errorDetailsTextBox);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "bralaRio Agent - Error";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
