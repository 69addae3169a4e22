/*
 * Shows a caption label and a value label side by side in a table layout, for example as one
 * labelled line of text. The constructors fill both texts and can hide the caption. The Width
 * property does not resize the control itself; it only sets minimum widths on the two labels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    public class StringField : UserControl
    {
        #region Interfaces properties
        /// <summary>
        /// Returns the caption label itself, so callers can change its text or style directly.
        /// </summary>
        public Label Field
        {
            get { return labField; }
        }
        public Label Value
        {
            get { return labValue; }
        }
        /// <summary>
        /// Shows or hides the caption label; the value label stays visible either way.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowField
        {
            get { return labField.Visible; }
            set { labField.Visible = value; }
        }
        /// <summary>
        /// Hides the base Width, so this setter only runs when the control is referenced as
        /// StringField. Its getter still returns the base width.
        /// </summary>
        new public int Width
        {
            get { return base.Width; }
            set
            {
                // Below 222, the space after 22 is split equally: a value of 200 gives each label
                // (200 - 22) / 2 = 89.
                if (value < 222)
                {
                    int w = (value - 22) / 2;

                    labField.MinimumSize = new Size(w, 0);
                    labValue.MinimumSize = new Size(w, 0);
                }
                else
                {
                    // From 222 up, the caption keeps 100 and the value gets the rest: a value of
                    // 300 gives the value label 178. At 222 both branches meet at 100 each.
                    labField.MinimumSize = new Size(100, 0);
                    labValue.MinimumSize = new Size(value - 122, 0);
                }
            }
        }
        #endregion Interfaces properties

        #region Constructors

        public StringField()
        {
            InitializeComponent();
        }
        public StringField(string field, string value)
            : this()
        {
            labField.Text = field;
            labValue.Text = value;
        }
        /// <summary>
        /// Chains through the two-string constructor, so the texts are set before the caption's
        /// visibility.
        /// </summary>
        public StringField(string field, string value, bool showField)
            : this(field, value)
        {
            labField.Visible = showField;
        }
        #endregion Constructors

        #region Destructor.

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Destructor.

        #region Component Designer generated code

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StringField));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.labField = new System.Windows.Forms.Label();
            this.labValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.labField, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labValue, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labField
            // 
            resources.ApplyResources(this.labField, "labField");
            this.labField.ForeColor = System.Drawing.Color.Black;
            this.labField.Name = "labField";
            // 
            // labValue
            // 
            resources.ApplyResources(this.labValue, "labValue");
            this.labValue.ForeColor = System.Drawing.Color.Black;
            this.labValue.Name = "labValue";
            // 
            // StringField
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "StringField";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private variables

        private IContainer components;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private Label labField;
        private Label labValue;

        #endregion Private variables
    }
}
