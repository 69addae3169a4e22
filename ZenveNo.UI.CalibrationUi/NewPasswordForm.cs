using System;
using System.Windows.Forms;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// Sets a new calibration password. With a password set (hash not 0) the current one must be
    /// typed first; the new one is typed twice. An empty new password clears it.
    /// </summary>
    public class NewPasswordForm : GradientForm
    {
        /// <summary>
        /// Hash of the current password. 0 means no password is set, so no old password is asked
        /// for.
        /// </summary>
        private readonly int hash;
        private readonly TextBox oldPasswordTextBox;
        private readonly TextBox newPasswordTextBox;
        private readonly TextBox confirmPasswordTextBox;

        public NewPasswordForm(int hash)
        {
            this.hash = hash;

            Text = "NewPasswordForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 210);

            Label oldPasswordLabel = new Label { Name = "oldPasswordLabel", Text = "oldPasswordLabel", Location = new System.Drawing.Point(20, 10), Width = 260 };
            // Disabled when no password is set, because OkButtonClick then never checks this box.
            oldPasswordTextBox = new TextBox { Name = "oldPasswordTextBox", UseSystemPasswordChar = true, Enabled = hash != 0, Location = new System.Drawing.Point(20, 32), Width = 260 };
            Label newPasswordLabel = new Label { Name = "newPasswordLabel", Text = "newPasswordLabel", Location = new System.Drawing.Point(20, 60), Width = 260 };
            newPasswordTextBox = new TextBox { Name = "newPasswordTextBox", UseSystemPasswordChar = true, Location = new System.Drawing.Point(20, 82), Width = 260 };
            Label confirmPasswordLabel = new Label { Name = "confirmPasswordLabel", Text = "confirmPasswordLabel", Location = new System.Drawing.Point(20, 110), Width = 260 };
            confirmPasswordTextBox = new TextBox { Name = "confirmPasswordTextBox", UseSystemPasswordChar = true, Location = new System.Drawing.Point(20, 132), Width = 260 };
            // OK has no DialogResult. OkButtonClick sets OK only after both checks pass, so a
            // failed check keeps the form open.
            Button okButton = new Button { Name = "okButton", Text = "okButton", Location = new System.Drawing.Point(100, 170), Width = 85 };
            Button cancelButton = new Button { Name = "cancelButton", Text = "cancelButton", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(195, 170), Width = 85 };
            okButton.Click += OkButtonClick;

            Controls.Add(oldPasswordLabel);
            Controls.Add(oldPasswordTextBox);
            Controls.Add(newPasswordLabel);
            Controls.Add(newPasswordTextBox);
            Controls.Add(confirmPasswordLabel);
            Controls.Add(confirmPasswordTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            // Enter runs the same checks as the OK button.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The new password; empty to clear it.
        /// </summary>
        public string NewPassword
        {
            // Read this only after DialogResult is OK. Before that, the text may not match the
            // confirmation.
            get { return newPasswordTextBox.Text; }
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // Compares hashes, not text: the typed old password must give the same
            // string.GetHashCode as hash.
            if (hash != 0 && oldPasswordTextBox.Text.GetHashCode() != hash)
            {
                MessageBox.Show(Properties.Resources.WrongPassword, Text);
                oldPasswordTextBox.Focus();
                return;
            }
            // Two empty boxes pass this check. That gives an empty NewPassword, which clears the
            // password.
            if (newPasswordTextBox.Text != confirmPasswordTextBox.Text)
            {
                MessageBox.Show(Properties.Resources.PasswordsDiffer, Text);
                confirmPasswordTextBox.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
