namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenveNo.UI;
    using Button = ZenveNo.UI.Button;
    using CheckBox = ZenveNo.UI.CheckBox;
    using Label = ZenveNo.UI.Label;

    /// <summary>
    /// The font part of the format and date setup dialogs: the chosen font, shown in itself and
    /// changed through the font dialog, and the wrap and fit-to-size choices.
    /// </summary>
    public class FontEditor : UserControl
    {
        private Label labelFont;
        private Button buttonFont;
        private CheckBox checkBoxWrap;
        private CheckBox checkBoxFitToSize;
        private Font font;

        public FontEditor()
        {
            InitializeComponent();
            // Starts from Fonts.Normal, so GetFont and the label have a font before any dialog is
            // shown.
            SetFont(Fonts.Normal);
        }

        public Font GetFont()
        {
            return font;
        }

        /// <summary>
        /// value must not be null, because its Name and size are read right away.
        /// </summary>
        public void SetFont(Font value)
        {
            font = value;
            labelFont.Font = value;
            // The size uses the current culture, for example "Arial, 8.25pt", or "8,25pt" with a
            // comma culture.
            labelFont.Text = value.Name + ", " + value.SizeInPoints + "pt";
        }

        public bool Wrap
        {
            get { return checkBoxWrap.Checked; }
            set { checkBoxWrap.Checked = value; }
        }

        public bool EnableWrap
        {
            get { return checkBoxWrap.Enabled; }
            set { checkBoxWrap.Enabled = value; }
        }

        public bool FitToSize
        {
            get { return checkBoxFitToSize.Checked; }
            set { checkBoxFitToSize.Checked = value; }
        }

        public bool EnableFitToSize
        {
            get { return checkBoxFitToSize.Enabled; }
            set { checkBoxFitToSize.Enabled = value; }
        }

        /// <summary>
        /// White texts, for the dark gradient dialogs.
        /// </summary>
        public bool White
        {
            // Only checkBoxWrap is read. This holds because the setter always gives all three
            // controls the same colour.
            get { return checkBoxWrap.ForeColor == Color.White; }
            set
            {
                Color color = value ? Color.White : SystemColors.ControlText;
                labelFont.ForeColor = checkBoxWrap.ForeColor = checkBoxFitToSize.ForeColor = color;
            }
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                // The dialog opens on the current font. Cancelling leaves the font unchanged.
                dialog.Font = font;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetFont(dialog.Font);
                }
            }
        }

        private void InitializeComponent()
        {
            labelFont = new Label();
            buttonFont = new Button();
            checkBoxWrap = new CheckBox();
            checkBoxFitToSize = new CheckBox();
            SuspendLayout();
            labelFont.AutoEllipsis = true;
            labelFont.Location = new Point(3, 3);
            labelFont.Name = "labelFont";
            labelFont.Size = new Size(200, 40);
            buttonFont.Location = new Point(209, 3);
            buttonFont.Name = "buttonFont";
            buttonFont.Size = new Size(75, 23);
            buttonFont.Text = "...";
            buttonFont.Click += buttonFont_Click;
            checkBoxWrap.Location = new Point(3, 49);
            checkBoxWrap.Name = "checkBoxWrap";
            checkBoxWrap.Size = new Size(135, 24);
            checkBoxWrap.Text = "Wrap";
            checkBoxFitToSize.Location = new Point(144, 49);
            checkBoxFitToSize.Name = "checkBoxFitToSize";
            checkBoxFitToSize.Size = new Size(140, 24);
            checkBoxFitToSize.Text = "FitToSize";
            Controls.Add(labelFont);
            Controls.Add(buttonFont);
            Controls.Add(checkBoxWrap);
            Controls.Add(checkBoxFitToSize);
            Name = "FontEditor";
            Size = new Size(288, 85);
            ResumeLayout(false);
        }
    }
}
