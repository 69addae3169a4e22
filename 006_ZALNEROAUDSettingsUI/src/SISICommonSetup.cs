using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDCommon;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZALNERO.AUD.SettingsData;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.Logic.Tools;
using ZenveNo.UI;
using ZALNERO.AUD.SettingsUI.Common;

namespace ZALNERO.AUD.SettingsUI
{
	public partial class SISICommonSetup : ParentControl
	{
		#region Fields

		/// <summary>
		/// Stored settings the page reads its initial selections from. It stays null when the
		/// parameterless constructor is used, so InitializeContent must not run on that path.
		/// </summary>
		private SISISetup TypeSISITestMode;
		private bool dataChanged;

		#endregion Fields

		#region Constructors - Destructors

		/// <summary>
		/// Constructor
		/// </summary>
		public SISICommonSetup( )
			: base( )
		{
			InitializeComponent( );
			// Nothing has been edited yet. Designer setup does not count as a change.
			this.dataChanged = false;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sisiSetupData">Data of the test settings</param>
		public SISICommonSetup( SISISetup sisiSetupData )
			: base( )
		{
			this.TypeSISITestMode = sisiSetupData;
			// The field must be set before the controls are built and filled, because
			// SelectDefaultValues reads it.
			InitializeComponent( );
			this.BackColor = Color.Transparent;
            
			// The combo boxes are filled and selected before the handlers below are attached.
			// Otherwise the initial selections would fire MouseClick, CheckedChanged or
			// ValueChanged handlers and report changes.
			InitializeContent( );
			AddEventHandlers( this.gbOutputSounFieldHeadphonesCommon.Controls );
			AddEventHandlers( this.gbInputSoundFieldHeadphonesCommon.Controls );
			AddEventHandlers( this.untObbevanChannelSelection.Controls );
			// The designer-wired SelectedIndexChanged handlers still fire while the defaults are
			// selected, so the flag is cleared here after that setup.
			this.dataChanged = false;
	}

		#endregion Constructors - Destructors
	    #region Methods

		/// <summary>
		/// Mark the data as changed and notify the listeners
		/// </summary>
		private void DataChange( )
		{
			this.dataChanged = true;
			// The event is raised every time, even if dataChanged was already true, so listeners
			// see each edit.
			if( SettingsChangedEvent != null ) { SettingsChangedEvent( ); }
		}

        /// <summary>
        /// Initialize the content of the control, filling in the different fields
        /// </summary>
        private void InitializeContent()
        {
            this.initializeOutputChannelComboBox();
            this.initializeInputChannelComboBox();
            this.SelectDefaultValues();
        }

        /// <summary>
        /// Only the direct children of the given collection are scanned. Controls nested deeper are
        /// not hooked. The combo boxes already have designer handlers, so a combo box change can
        /// call DataChange twice.
        /// </summary>
        private void AddEventHandlers(Control.ControlCollection controls)
        {
            foreach (Control controlTemp in controls)
            {
                if( controlTemp is ZenveNo.UI.RadioButton )
                {
                    ZenveNo.UI.RadioButton radTemp = (ZenveNo.UI.RadioButton)controlTemp;
                    // Radio buttons report on user clicks, not on CheckedChanged. A value set in
                    // code does not mark the page as changed.
                    radTemp.MouseClick += delegate(object sender, MouseEventArgs e) { DataChange(); };
                }
                else if (controlTemp is ZenveNo.UI.CheckBox)
                { ((ZenveNo.UI.CheckBox)controlTemp).CheckedChanged += new EventHandler(this.OnChanged); }
                else if (controlTemp is ZenveNo.UI.ComboBox)
                { ((ZenveNo.UI.ComboBox)controlTemp).SelectedIndexChanged += new EventHandler(this.OnChanged); }
                else if (controlTemp is Slider)
                { ((Slider)controlTemp).ValueChanged += new EventHandler(this.OnChanged); }
            }
        }
        /// <summary>
        /// Fill all the input and output channel combo boxes
        /// </summary>
        private void initializeInputChannelComboBox()
        {
            // Channel.Left fills channelInput1 and Channel.Right fills channelInput2. The same
            // pairing by ear applies to the outputs and to the properties below.
            foreach (InputChannel tempInput in ParentControl.AvailabilityInfo.BaseInputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.SISI, Channel.Left))
            {
                this.channelInput1.Items.Add(tempInput.GetEnumWrapper());
            }
            foreach (InputChannel tempInput in ParentControl.AvailabilityInfo.BaseInputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.SISI, Channel.Right))
            {
                this.channelInput2.Items.Add(tempInput.GetEnumWrapper());
            }
        }
        private void initializeOutputChannelComboBox()
        {
            foreach (OutputChannel tempOutput in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.SISI, Channel.Left))
            {
                this.channelOutput1.Items.Add(tempOutput.GetEnumWrapper());
            }
            foreach (OutputChannel tempOutput in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.SISI, Channel.Right))
            {
                this.channelOutput2.Items.Add(tempOutput.GetEnumWrapper());
            }
        }

		/// <summary>
		/// Select the stored values in the different components of the control
		/// </summary>
		private void SelectDefaultValues( )
		{
			
			// Do some initializations
			int defaultIndex = -1;
			// The stored value is matched by its wrapper display text. For example, if the stored
			// channel is no longer offered, the index is -1 and the first entry is used instead.
			defaultIndex = this.channelInput1.FindStringExact( TypeSISITestMode.InputChannel1.EnumWrapperString() );
			// Index 0 is only valid when the list has at least one entry. If the list is empty,
			// setting SelectedIndex to 0 throws.
			if( defaultIndex < 0 ) {  defaultIndex = 0;}
			this.channelInput1.SelectedIndex = defaultIndex;

			defaultIndex = this.channelInput2.FindStringExact( TypeSISITestMode.InputChannel2.EnumWrapperString() );
			if( defaultIndex < 0 ) { defaultIndex = 0; }
			this.channelInput2.SelectedIndex = defaultIndex;

			defaultIndex = this.channelOutput1.FindStringExact( new EnumWrapper< OutputChannel >( TypeSISITestMode.OutputChannel1 ).ToString( ) );
			if( defaultIndex < 0 ) { defaultIndex = 0; }
			this.channelOutput1.SelectedIndex = defaultIndex;

			defaultIndex = this.channelOutput2.FindStringExact( new EnumWrapper< OutputChannel >( TypeSISITestMode.OutputChannel2 ).ToString( ) );
			if( defaultIndex < 0 ) { defaultIndex = 0; }
			this.channelOutput2.SelectedIndex = defaultIndex;
            // The monitor settings are copied directly and are not checked against the available
            // channels.
            this.untObbevanChannelSelection.Channel1Selected = this.TypeSISITestMode.MonitorChannel1;
            this.untObbevanChannelSelection.Channel2Selected = this.TypeSISITestMode.MonitorChannel2;
            this.untObbevanChannelSelection.MonitorLevel = this.TypeSISITestMode.MonitorIndexLevel;
		}	
        #endregion

        #region Interface

        #region IConfigurationSettingsWalkable Members

        /// <summary>
        /// Get the name of the screen for the tree view
        /// </summary>
        public override string ToString() { return ZALNERO.AUD.AUDCommon.Resource.textCommonSettings; }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Delegate defined to handle the setting changes
        /// The point to handle the cases when one of the elements is changed and is mandatory provide 
        /// information to the next pane
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// Check whether channels is headphone to turn on monitor channel cheeck box
        /// </summary>
        public bool MonitorChannel1
        {
            // These values are read live from the monitor control, not from the stored settings
            // object.
            get
            {
                return this.untObbevanChannelSelection.Channel1Selected;
            }
        }
        public bool MonitorChannel2
        {
            get
            {
                return this.untObbevanChannelSelection.Channel2Selected;
            }

        }
        public int MonitorIndexLevel
        {
            get
            {
                return this.untObbevanChannelSelection.MonitorLevel;
            }

        }

        /// <summary>
        /// Get the information whether the data has changed or not
        /// </summary>
        public bool DataChanged{ get {return this.dataChanged;} }

        /// <summary>
        /// Get the selected module for the input channel1 
        /// </summary>
        public InputChannel DefaultInputChannel1 { get { return (InputChannel)(EnumWrapper<InputChannel>)this.channelInput1.SelectedItem; } }

        /// <summary>
        /// Get the selected module for the output channel 1
        /// </summary>
        public OutputChannel DefaultOutputChannel1 { get { return (OutputChannel)(EnumWrapper<OutputChannel>)this.channelOutput1.SelectedItem; } }

        /// <summary>
        /// Get the selected module for the input channel 2
        /// </summary>
        public InputChannel DefaultInputChannel2 { get { return (InputChannel)(EnumWrapper<InputChannel>)this.channelInput2.SelectedItem; } }

        /// <summary>
        /// Get the selected module for the output channel 2
        /// </summary>
        public OutputChannel DefaultOutputChannel2 { get { return (OutputChannel)(EnumWrapper<OutputChannel>)this.channelOutput2.SelectedItem; } } 
        #endregion
		/// <summary>
		/// Notify that some data has changed
		/// </summary>
		/// <param name="sender">the object that sends the message</param>
		/// <param name="e">extra parameters</param>
		private void OnChanged( object sender, EventArgs e )
		{ DataChange( );}
		/// <summary>
		/// Notify that some data has changed
		/// </summary>
		/// <param name="sender">the object that sends the message</param>
		/// <param name="e">extra parameters</param>
		private void OnInputChannel1Changed( object sender, EventArgs e )
		{ DataChange( ); }
		/// <summary>
		/// Notify that some data has changed
		/// </summary>
		/// <param name="sender">the object that sends the message</param>
		/// <param name="e">extra parameters</param>
		private void OnInputChannel1OutputChannel1SoundFieldHeadphonesSI( object sender, EventArgs e )
		{ DataChange( ); }
		/// <summary>
		/// Notify that some data has changed
		/// </summary>
		/// <param name="sender">the object that sends the message</param>
		/// <param name="e">extra parameters</param>
		private void OnFrequencyHeadPhoneSIGenerationInput2( object sender, EventArgs e )
		{ DataChange( ); }
		/// <summary>
		/// Notify that some data has changed
		/// </summary>
		/// <param name="sender">the object that sends the message</param>
		/// <param name="e">extra parameters</param>
		private void OnFrequencyInputOutputGeneratorObbevanSpeakers2( object sender, EventArgs e )
		{ DataChange( ); }
	}
}
