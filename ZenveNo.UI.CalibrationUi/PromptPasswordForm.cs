using System;
using System.Windows.Forms;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// Asks for the calibration password. OK closes the form only when the password typed has the
    /// stored hash (string.GetHashCode, as the hash was made); Cancel refuses.
    /// </summary>
    public class PromptPasswordForm : GradientForm
    {
        private readonly int hash;
        private readonly TextBox passwordTextBox;

        public PromptPasswordForm(int hash)
        {
            this.hash = hash;

            Text = "PromptPasswordForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);

            Label passwordLabel = new Label { Name = "passwordLabel", Text = "passwordLabel", Location = new System.Drawing.Point(20, 15), Width = 260 };
            passwordTextBox = new TextBox { Name = "passwordTextBox", UseSystemPasswordChar = true, Location = new System.Drawing.Point(20, 40), Width = 260 };
            // OK has no DialogResult. Only a matching hash closes the form with OK.
            Button okButton = new Button { Name = "okButton", Text = "okButton", Location = new System.Drawing.Point(100, 75), Width = 85 };
            Button cancelButton = new Button { Name = "cancelButton", Text = "cancelButton", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(195, 75), Width = 85 };
            okButton.Click += OkButtonClick;

            Controls.Add(passwordLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter runs the same check as OK, and Esc cancels.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // The typed text is hashed with string.GetHashCode and compared to hash. The text
            // itself is never kept.
            if (passwordTextBox.Text.GetHashCode() == hash)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(Properties.Resources.WrongPassword, Text);
            // A wrong try clears the box and keeps the form open. The number of tries is not
            // limited.
            passwordTextBox.Text = "";
            passwordTextBox.Focus();
        }
    }
}
