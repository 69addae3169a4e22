using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    /// <summary>
    /// Lets the user choose the layout of a speech table: word recognition or speech reception
    /// threshold, each in the standard or the US form.
    /// </summary>
    public class SpeechTableType : ZenveNo.UI.GradientForm
    {
        /// <summary>
        /// The order here sets the buttons top to bottom and pairs typeButtons[i] with types[i] in
        /// TestType.
        /// </summary>
        private static readonly TableType[] types = { TableType.WR, TableType.SRT, TableType.WR_US, TableType.SRT_US };

        private readonly RadioButton[] typeButtons = new RadioButton[types.Length];
        private ZenveNo.UI.Button okButton;
        private ZenveNo.UI.Button cancelButton;

        public SpeechTableType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layout ticked; setting a layout not offered ticks none.
        /// </summary>
        public TableType TestType
        {
            get
            {
                for (int i = 0; i < types.Length; i++)
                {
                    if (typeButtons[i].Checked)
                        return types[i];
                }
                // No button ticked, as before TestType is first set, reads as Undefined.
                return TableType.Undefined;
            }
            set
            {
                // Unticks every other button, so at most one is ticked.
                for (int i = 0; i < types.Length; i++)
                    typeButtons[i].Checked = types[i] == value;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult of its own, unlike Cancel, so it is set here before closing.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            for (int i = 0; i < types.Length; i++)
            {
                typeButtons[i] = new RadioButton();
                typeButtons[i].Name = "radioButton" + types[i];
                typeButtons[i].Text = types[i].ToString();
                typeButtons[i].Location = new Point(16, 16 + i * 28);
                typeButtons[i].Size = new Size(200, 24);
                Controls.Add(typeButtons[i]);
            }
            okButton = new ZenveNo.UI.Button();
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Location = new Point(16, 136);
            okButton.Size = new Size(90, 28);
            okButton.Click += okButton_Click;
            cancelButton = new ZenveNo.UI.Button();
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(126, 136);
            cancelButton.Size = new Size(90, 28);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(232, 180);
            ControlBox = false;
            Name = "SpeechTableType";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
