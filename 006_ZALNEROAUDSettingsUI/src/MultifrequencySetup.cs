using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZenveNo.UI;
namespace ZALNERO.AUD.SettingsUI
{
    ///<summary> <para lang="en"> AUD Multifrequency Setup Class... </para>
    /// <para lang="de"> AUD Multifrequenz Einstellungsklasse... </para>
    /// </summary>
    public class MultifrequencySetup :ParentControl
    {
        #region Members
        /// <summary>
        /// <para lang="en">Event SettingsChanged...</para>
        /// <para lang="de">Ereignis SettingsChanged...</para>
        /// </summary>
        private TestSettingsChangedDelegate settingsChangedEvent;

        /// <summary>
        /// <para lang="en">The setup data...</para>
        /// <para lang="de">Die Daten Einstellungen...</para>
        /// </summary>
        private ZALNERO.AUD.SettingsData.MultifrequencySetup multifrequencySetup;

        /// <summary>
        /// <para lang="en">True if something change...</para>
        /// <para lang="de">Wahr wenn sich etwas ändert...</para>
        /// </summary>
        private bool dataChange;

        private IContainer components;
        private ZenveNo.UI.CheckBox checkBoxSetAsDefault;
        private ZenveNo.UI.Label label8;
        private ZenveNo.UI.ComboBox comboBox_ResoultionType;
        #endregion

        #region Constructors

        /// <summary>
        /// <para lang="en">Initializes a new instance of the Multifrequency Setup class...</para>
        /// <para lang="de">Initialisiert eine instanz der Multifrequenz Einstellungs class...</para>
        /// </summary>
        public MultifrequencySetup()
        {
            // The designer wires CheckedChanged and SelectedIndexChanged, but this constructor
            // leaves multifrequencySetup null and loads nothing, so the combo box stays empty
            // until a caller fills it.
            InitializeComponent();
            dataChange = false;
        }

        /// <summary>
        /// <para lang="en">Initializes a new instance of the Multifrequency Setup class...</para>
        /// <para lang="de">Initialisiert eine instanz der Multifrequenz Einstellungs class...</para>
        /// </summary>
        /// <param name="setupData"><para lang="en">The multifrequency setup (setup) data...</para>
        /// <para lang="de">Die Multifrequenz Setup (Einstellung) daten...</para></param>
        public MultifrequencySetup(ZALNERO.AUD.SettingsData.MultifrequencySetup setupData)
        {
            // InitializeComponent must run before InitializeFromMultifrequencySetup, because the
            // combo box and check box only exist after it.
            InitializeComponent();
            multifrequencySetup = setupData;
            BackColor = Color.Transparent;
            // Loading the stored values fires CheckedChanged and SelectedIndexChanged, which go
            // through ThrowSettingsChangedEvent, so the flag is cleared again once loading is
            // done and DataChanged reads false right after construction.
            InitializeFromMultifrequencySetup();
            dataChange = false;
        }
        #endregion

        #region Event Requestion
        /// <summary>
        /// <para lang="en">Event setting changed occurs...</para>
        /// <para lang="de">Event Einstellung geändert tritt auf...</para>
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            // Lock-free add: Combine builds a new delegate from a snapshot, and CompareExchange
            // only installs it if no other thread swapped the field meanwhile; otherwise the loop
            // retries with the newer value.
            add
            {
                TestSettingsChangedDelegate tmp_settingsChanged;
                TestSettingsChangedDelegate current_settingsChanged = settingsChangedEvent;
                do
                {
                    tmp_settingsChanged = current_settingsChanged;
                    TestSettingsChangedDelegate new_settingsChanged = (TestSettingsChangedDelegate) Delegate.Combine(tmp_settingsChanged, value);
                    current_settingsChanged = System.Threading.Interlocked.CompareExchange(ref settingsChangedEvent, new_settingsChanged, tmp_settingsChanged);
                } while (current_settingsChanged != tmp_settingsChanged);
            }
            // Same retry pattern as add, with Delegate.Remove; removing a handler that was never
            // added leaves the list unchanged.
            remove
            {
                TestSettingsChangedDelegate tmp_settingsChanged;
                TestSettingsChangedDelegate current_settingsChanged = settingsChangedEvent;
                do
                {
                    tmp_settingsChanged = current_settingsChanged;
                    TestSettingsChangedDelegate new_settingsChanged = (TestSettingsChangedDelegate) Delegate.Remove(tmp_settingsChanged, value);
                    current_settingsChanged = System.Threading.Interlocked.CompareExchange(ref settingsChangedEvent, new_settingsChanged, tmp_settingsChanged);
                } while (current_settingsChanged != tmp_settingsChanged);
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// <para lang="en">Throws the Setting Changed Event...</para>
        /// </summary>
        private void ThrowSettingsChangedEvent()
        {
            // The flag is set before listeners run, so a handler that reads DataChanged already
            // sees true.
            dataChange = true;
            // The field is read twice, so a handler removed on another thread between the check
            // and the call could leave it null at the call.
            if (settingsChangedEvent != null)
            {
                 settingsChangedEvent();
            }
        }
        #endregion

        #region Data Logic
        /// <summary>
        /// <para lang="en">Initializes from multifrequency setup...</para>
        /// <para lang="de">Initialisiert von MultiFrequenz Einstellungen...</para>
        /// </summary>
        private void InitializeFromMultifrequencySetup()
        {
            FillComboBoxes();
            LoadCommonSettings();
        }

        /// <summary>
        /// <para lang="en">Gets the enum value at the given index, or the first value if the index is negative...</para>
        /// <para lang="de">Liefert den Enum-Wert am angegebenen Index, oder den ersten Wert wenn der Index negativ ist...</para>
        /// </summary>
        private object ParseEnumByIndex(Type enumType, int index)
        {
            // A negative index, such as -1 from a combo box with no selection, falls back to the
            // first enum name; an index past the last name throws IndexOutOfRangeException.
            if (index > -1)
            {
                // Selection is by declaration order of the enum names, not by their numeric
                // values, so the combo box items must stay in the same order as the enum members.
                return Enum.Parse(enumType, Enum.GetNames(enumType)[index]);
            }
            return Enum.Parse(enumType, Enum.GetNames(enumType)[0]);
        }

        /// <summary>
        /// <para lang="en">Creates the comboboxes content...</para>
        /// <para lang="de">Kombinationsfelder inhalt...</para>
        /// </summary>
        private void FillComboBoxes()
        {
            // Item order is the mapping to MultiFrequencyResolution: index 0 is 1/24 octave up to
            // index 4 at 1/2 octave. Reordering or inserting items changes which value is stored.
            comboBox_ResoultionType.Items.Add(Resource.text1_24_Octave);
            comboBox_ResoultionType.Items.Add(Resource.text1_12_Octave);
            comboBox_ResoultionType.Items.Add(Resource.text1_6_Octave);
            comboBox_ResoultionType.Items.Add(Resource.text1_3_Octave);
            comboBox_ResoultionType.Items.Add(Resource.text1_2_Octave);
        }

        /// <summary>
        /// <para lang="en">Loads the common settings...</para>
        /// <para lang="de">Lade allgemein Einstellungen...</para>
        /// </summary>
        private void LoadCommonSettings()
        {
            checkBoxSetAsDefault.Checked = multifrequencySetup.SetMultiFrequenciesAsDefaultEnabled;
            // The cast assumes the enum values run 0..4 in item order; a value outside that range
            // makes SelectedIndex throw ArgumentOutOfRangeException.
            comboBox_ResoultionType.SelectedIndex = (int)multifrequencySetup.MultiFrequencyResolution;
        }

        /// <summary>
        /// <para lang="en">Something was changed...</para>
        /// <para lang="de">Irgendetwas ist verändert worden...</para>
        /// </summary>
        public bool DataChanged
        {
            get { return dataChange; }
        }

        /// <summary>
        /// <para lang="en">Gets the multi frequencies set as default.</para>
        /// <para lang="de">Mehrere Frequenzen setzen.</para>
        /// </summary>
        /// <value>
        ///   <c>true</c> if [multi frequencies set as default]; otherwise, <c>false</c>.
        /// </value>
        public bool MultiFrequenciesAsDefaultEnabled
        {
            get { return checkBoxSetAsDefault.Checked; }
        }
        /// <summary>
        /// <para lang="en">The typ of the resolution...</para>
        /// <para lang="de">Der Typ der Auflösung.</para>
        /// </summary>
        public MultiFrequencyResolution MultifrequencyResolution
        {
            // With no selection, SelectedIndex is -1 and the first resolution is returned instead
            // of failing.
            get { return (MultiFrequencyResolution) ParseEnumByIndex(typeof(MultiFrequencyResolution), comboBox_ResoultionType.SelectedIndex); }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// <para lang="en">Returns a <see cref="System.String" /> that represents this instance...</para>
        /// </summary>
        /// <returns>
        /// <para lang="en">A <see cref="System.String" /> that represents this instance..</para>
        /// </returns>
        public override string ToString()
        {
                // The tree uses ToString as the node text and as the key for duplicate checks, so
                // this resource text names the page.
                return Resource.textMultifrequency;
        }

        /// <summary>
        /// <para lang="en">Clean up any resources being used.</para>
        /// <para lang="de">Verwendete Ressourcen bereinigen.</para>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Methods


        /// <summary>
        /// <para lang="en">Event check box set as default changed...</para>
        /// <para lang="de">Ereignis Kontrollkästchen als Standard geändert...</para>
        /// </summary>
        /// <param name="sender"><para lang="en">The sender...</para>
        /// <para lang="de">Der Sender...</para></param>
        /// <param name="e"><para lang="en">eventinfo...</para>
        /// <para lang="de">e Ereignisinformationen...</para></param>
        private void checkBox_SetMultifrequenciesAsDefaultChanged(object sender, EventArgs e)
        {
            ThrowSettingsChangedEvent();
        }

        /// <summary>
        /// <para lang="en">Event resolution type index changed...</para>
        /// </summary>
        /// <param name="sender"><para lang="en">The sender...</para>
        /// <para lang="de">Der Sender...</para></param>
        /// <param name="e"><para lang="en">eventinfo...</para>
        /// <para lang="de">e Ereignisinformationen...</para></param>
        private void comboBox_ResoultionTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            ThrowSettingsChangedEvent();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// <para lang="en">Required method for Designer support - do not modify
        /// the contents of this method with the code editor..</para>
        /// <para lang="de">Erforderliche Methode für Designer-Unterstützung -
        /// den Inhalt dieser Methode nicht mit dem Code-Editor ändern.</para>
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MultifrequencySetup));
            this.checkBoxSetAsDefault = new ZenveNo.UI.CheckBox();
            this.label8 = new ZenveNo.UI.Label();
            this.comboBox_ResoultionType = new ZenveNo.UI.ComboBox();
            this.SuspendLayout();
            // 
            // checkBoxSetAsDefault
            // 
            resources.ApplyResources(this.checkBoxSetAsDefault, "checkBoxSetAsDefault");
            this.checkBoxSetAsDefault.ForeColor = Color.White;
            this.checkBoxSetAsDefault.Image = null;
            this.checkBoxSetAsDefault.MinimumSize = new Size(0, 0);
            this.checkBoxSetAsDefault.Name = "checkBoxSetAsDefault";
            this.checkBoxSetAsDefault.UseVisualStyleBackColor = true;
            this.checkBoxSetAsDefault.CheckedChanged += new EventHandler(this.checkBox_SetMultifrequenciesAsDefaultChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // comboBox_ResoultionType
            // 
            this.comboBox_ResoultionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.comboBox_ResoultionType, "comboBox_ResoultionType");
            this.comboBox_ResoultionType.FormattingEnabled = true;
            this.comboBox_ResoultionType.Name = "comboBox_ResoultionType";
            this.comboBox_ResoultionType.SelectedIndexChanged += new EventHandler(this.comboBox_ResoultionTypeSelectedIndexChanged);
            // 
            // MultifrequencySetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlDarkDark;
            this.Controls.Add(this.comboBox_ResoultionType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.checkBoxSetAsDefault);
            this.DoubleBuffered = true;
            this.Name = "MultifrequencySetup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
