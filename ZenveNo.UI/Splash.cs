namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A small borderless window with a message, shown centred over its owner while work runs.
    /// Splash.Show(owner, text) shows one and returns it; disposing it closes it.
    /// </summary>
    public class Splash : Form
    {
        private readonly Control owner;

        public Splash(Control owner, string text)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Colors.GreenDark;
            ForeColor = Color.White;
            Size = new Size(260, 70);
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = text;
            Controls.Add(label);
        }

        /// <summary>Shows a splash over owner with text; dispose the result to close it.</summary>
        public static IDisposable Show(Control owner, string text)
        {
            Splash splash = new Splash(owner, text);
            splash.Show();
            return splash;
        }

        public new void Show()
        {
            if (owner != null && owner.IsHandleCreated)
            {
                Rectangle area = owner.RectangleToScreen(owner.ClientRectangle);
                Location = new Point(area.X + (area.Width - Width) / 2, area.Y + (area.Height - Height) / 2);
                Form ownerForm = owner.FindForm();
                if (ownerForm != null && ownerForm != this)
                {
                    Owner = ownerForm;
                }
            }
            base.Show();
            Refresh();
        }
    }
}
