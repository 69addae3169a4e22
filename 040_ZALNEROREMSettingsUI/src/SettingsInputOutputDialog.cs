/*
 * A settings panel for an input/output test that loads a test setup into scroll bars, check boxes,
 * a stimulus list, a name box and two color buttons, then clears its changed flag. Each user edit
 * goes through OnSettingsChanged, which marks the panel dirty and raises SettingsChangedEvent to
 * the host. Several scroll bars hold list positions rather than stored values, so
 * OctaveFrequencyList, PreconditioningList and SweepDelayList convert positions to values for
 * labels and saving, and values back to positions for loading. The host calls ValidateData or
 * Save. Save writes the controls back into the same setup object through AssignData, and only when
 * the test name is not empty.
 */
namespace ZALNERO.REM.SettingsUI {
    using Common = ZenveNo;
    using REMCommon;
    using ZenveNo.UI;
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Controls deslayed test setup information
    /// </summary>
    public class SettingsInputOutputDialog : UserControl
    {
        // This version of the panel has no separate results and display panels; the combined
        // test's panel hides these, which changes nothing shown.
        internal readonly System.Windows.Forms.Panel panelResult = new System.Windows.Forms.Panel();
        internal readonly System.Windows.Forms.Panel panelDisplay = new System.Windows.Forms.Panel();
        internal ZenveNo.UI.Label labelTestName; //Caption Test Name

        /// <summary>
        /// raised when a setting was changed
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;

        /// <summary>
        /// constructor
        /// </summary>
        public SettingsInputOutputDialog (SettingsData.TestSetup testSetupInputOutput,bool temp,bool showAdvancedSettings) {
advancedSettingsVisible =true ;
// Only the caller's value remains in effect; the Load handler reads it to decide whether the
// advanced group starts collapsed.
advancedSettingsVisible =showAdvancedSettings ;

// A temporary setup gets a read-only name box in InitControls.
isTemporary =temp ;

// Check type
if (testSetupInputOutput .GetType ()!=typeof (ZALNERO .REM .SettingsData .TestSetupInputOutput ))
{
// The comparison is on the exact runtime type, so even a class derived from the input/output setup
// brings up this message; the constructor does not return here and goes on to the cast below.
Common.UI .MessageBox .Show (N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36250 ));
}

// This must run before InitControls because it creates every control that InitControls fills;
// testSetup is assigned between the two because InitControls reads it.
InitializeComponent ();

// Must set this first
testSetup =((SettingsData .TestSetupInputOutput )testSetupInputOutput );

// init controls
InitControls ();
}
#region Interface 
/// <summary>
/// check entered data
/// </summary>
public bool ValidateData () {
// Only an empty test name fails validation; the message is shown and focus moves to the name box
// so the user can type the name straight away.
if (textBoxTestName .Text .Length <=0 )
{
Common.UI .MessageBox .Show (REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,Properties .Resource .textCaption,MessageBoxButtons .OK ,MessageBoxIcon .Hand );
textBoxTestName .Focus ();
return false ;
}
return true ;
}

/// <summary>
/// save the settings
/// </summary>
public bool Save (bool askUser) {
//
// Any changes made?
//
if (dataChanged ==true )
{
// When the caller does not ask the user, an unsaved change is handled as if the answer were Yes.
DialogResult ret =DialogResult .Yes ;

if (askUser ==true )
{
// Yes applies the controls to the setup, No drops the changes by clearing the flag without
// touching the setup, and Cancel returns false so the caller can keep the panel open.
ret =Common.UI .MessageBox .Show (Properties .Resource .textSaveChanges ,Properties .Resource .textCaption ,MessageBoxButtons .YesNoCancel ,MessageBoxIcon .Question );
}

if (ret ==DialogResult .Yes )
{
// Even after Yes, an empty name blocks saving: false is returned and the setup object is left as
// it was.
if (textBoxTestName .Text .Length <=0 )
{
Common.UI .MessageBox .Show (REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,Properties .Resource .textCaption,MessageBoxButtons .OK ,MessageBoxIcon .Hand );
textBoxTestName .Focus ();
return false ;
}
else
{
// The setup object passed to the constructor is updated in place; returning true tells the caller
// the panel may be left.
AssignData ();
return true ;
}
}
else if (ret ==DialogResult .No )
{
//
// User does not want to save changes
//
dataChanged =false ;
// Because the flag was cleared, a second Save call returns true at once without prompting.
return true ;
}
else if (ret ==DialogResult .Cancel )
{
// Cancel leaves the flag set, so the next Save with askUser asks again.
return false ;
}
}
// Reached when nothing has changed since loading or since a No answer; nothing is written to the
// setup.
return true ;
}
#endregion
#region Private Member Function

/// <summary>
/// initialize all the controls
/// </summary>
private void InitControls () {
//
// Setup appearance
//
panelStimulus .BackColor =Color .FromArgb (60,Colors .GreenDark );
// Read-only setups get the tint here because the Load handler returns early for them and never
// applies its own.
if (testSetup .Readonly ==true )
{
menuGroupBoxAdvanced .BackColor =Color .FromArgb (120,Colors .GreenDark );
}

// Fresh helper lists are built on each call; each one maps between a scroll-bar position and the
// stored value of one setting.
OctaveFrequencyList OctaveFrequencies =new OctaveFrequencyList ();
PreconditioningList Preconditioning =new PreconditioningList ();
SweepDelayList SweepDelay =new SweepDelayList ();

// The list is filled and given the test type before any stimulus is selected in it.
stimulusList .Initialize ();
stimulusList .TestType =testSetup .TestType ;
//
// Set values
//
if (testSetup .TestName ==null ||testSetup .TestName .Length <=0 )
{
// A setup without a name is treated as new: the default name goes into both the setup and the box,
// and the other controls keep their designer defaults, such as start level 40, end level 90, sweep
// speed 10 and frequency position 112.
testSetup .TestName =textBoxTestName .Text =Properties .Resource .textInput_Output ;
}
else
{
// Setting the box text raises TextChanged, which marks the panel dirty; the flag is cleared again
// near the end of this method.
textBoxTestName .Text =testSetup .TestName ;
// Stored levels go straight into the bars, so they have to lie in the ranges set in
// InitializeComponent: 40 to 90 for the start level and from 40 up for the end level.
scrollBarStartInputLevel .Value =testSetup .StartInputLevel ;
scrollBarEndInputLevel .Value =testSetup .EndInputLevel ;
checkBoxShowGainValues .Checked =testSetup .ShowGainValues ;
if (isTemporary ==true )
{
textBoxTestName .ReadOnly =true ;
}
//
stimulusList .SelectedStimulus =testSetup .StimulusType ;
scrollBarStartInputLevel .Value =testSetup .StartInputLevel ;
scrollBarEndInputLevel .Value =testSetup .EndInputLevel ;
scrollBarStimulusResolution .Value =testSetup .StimulusResolution ;
// Frequency is stored as a value but shown as a position: GetIndexForFrequency turns the stored
// frequency into a position that must fall between 16 and 176.
scrollBarStimulusFrequency .Value =OctaveFrequencies .GetIndexForFrequency (testSetup .StimulusFrequencey );
scrollBarSweepSpeed .Value =testSetup .SweepSpeed ;
// The stored preconditioning value becomes a position on a bar that goes up to 120.
scrollBarPreconditioning .Value =Preconditioning .GetIndexForPreconditioning (testSetup .Preconditioning );
// Setting Checked raises CheckedChanged, which enables or disables the delay controls. It does not
// raise Click, so loading this value does not mark the panel dirty.
checkBoxContinuous .Checked =testSetup .Continuous ;
// The stored delay becomes a position on a bar that goes up to 108.
scrollBarSweepDelay .Value =SweepDelay .GetIndexForSweepDelay (testSetup .SweepDelay );
}
//
// Set texts
//
labelStartInputLevel .Text =string .Format (Properties .Resource .textInputLevelStart ,scrollBarStartInputLevel .Value .ToString ());
labelEndInputLevel .Text =string .Format (Properties .Resource .textInputLevelStop ,scrollBarEndInputLevel .Value .ToString ());
labelStimulusResolution .Text =string .Format (Properties .Resource .textStimulusResolution ,scrollBarStimulusResolution .Value .ToString ());
// The labels are built from the bars' current values, so a new setup shows the designer defaults.
// The frequency label shows GetFrequency of the position, for example GetFrequency(112), and not
// the number 112.
labelStimulusFrequency .Text =string .Format (Properties .Resource .textStimulusFrequency ,OctaveFrequencies .GetFrequency (scrollBarStimulusFrequency .Value ));
labelSweepSpeed .Text =string .Format (Properties .Resource .textSweepSpeed ,scrollBarSweepSpeed .Value .ToString ());
// The initial preconditioning label always uses the plain format, while the scroll handler
// switches to the seconds format from position 37 on.
labelPreconditioning .Text =string .Format (Properties .Resource .textPreconditioning ,Preconditioning .GetPreconditioning (scrollBarPreconditioning .Value ));
// Sweep delay can be edited only for continuous tests; the CheckedChanged handler repeats this
// chained assignment.
labelSweepDelay .Enabled =scrollBarSweepDelay .Enabled =checkBoxContinuous .Checked ;
if (scrollBarSweepDelay .Value <100 )
{
labelSweepDelay .Text =string .Format (Properties .Resource .textSweepDelay ,SweepDelay .GetSweepDelay (scrollBarSweepDelay .Value ));
}
else
{
double ret =SweepDelay .GetSweepDelay (scrollBarSweepDelay .Value )/1000.0 ;
labelSweepDelay .Text =string .Format (Properties .Resource .textSweepDelaySeconds ,ret .ToString (N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36284 )));
}
// Smoothing is set outside the branch above, so even a new setup takes the stored position, which
// must lie within the bar's range of up to 10.
scrollBarSmoothing .Value =testSetup .SmoothingIndex ;

// Position 0 is shown as the off text instead of the number.
if (scrollBarSmoothing .Value ==0 )
{
labelSmoothing .Text =String .Format (Properties .Resource.textSmoothingIndex, Properties .Resource .textOff );
}
else
{
labelSmoothing .Text =String .Format (Properties .Resource.textSmoothingIndex, scrollBarSmoothing .Value .ToString ());
}

//
// Colors
//
buttonColorRight .BackColor =Color .FromArgb (testSetup .ColorRight );
// Both buttons take the stored ARGB integers even for a new setup, replacing the red and blue set
// by the designer; AssignData turns them back with ToArgb.
buttonColorLeft .BackColor =Color .FromArgb (testSetup .ColorLeft );
//
// Reset change flag
//
dataChanged =false ;
//
// Handle tests with defined devices
//
if (isTemporary ==true )
{
// Repeated here so that a temporary setup with no name, which skips the branch above, also gets a
// read-only name box. The changed flag is already cleared at this point, after being set by the
// name text assignment.
textBoxTestName .ReadOnly =true ;
}
}

/// <summary>
/// assign data to the member of an object
/// </summary>
private void AssignData () {
// These are the same helper lists as in InitControls, used the other way round: positions from the
// bars become stored values.
OctaveFrequencyList OctaveFrequencies =new OctaveFrequencyList ();
PreconditioningList Preconditioning =new PreconditioningList ();
SweepDelayList SweepDelay =new SweepDelayList ();

// Every field is overwritten from the controls, whether or not the user touched that control.
testSetup .TestName =textBoxTestName .Text ;

testSetup .StimulusType =stimulusList .SelectedStimulus ;
testSetup .StartInputLevel =scrollBarStartInputLevel .Value ;
testSetup .EndInputLevel =scrollBarEndInputLevel .Value ;
testSetup .StimulusResolution =scrollBarStimulusResolution .Value ;
testSetup .SweepSpeed =scrollBarSweepSpeed .Value ;
testSetup .ShowGainValues =checkBoxShowGainValues .Checked ;
// This reverses GetIndexForFrequency in InitControls: position 112 is stored as GetFrequency(112).
testSetup .StimulusFrequencey =OctaveFrequencies .GetFrequency (scrollBarStimulusFrequency .Value );
testSetup .Preconditioning =Preconditioning .GetPreconditioning (scrollBarPreconditioning .Value );
// The delay is stored even when Continuous is off and its bar is disabled.
testSetup .SweepDelay =SweepDelay .GetSweepDelay (scrollBarSweepDelay .Value );
testSetup .Continuous =checkBoxContinuous .Checked ;
testSetup .SmoothingIndex =scrollBarSmoothing .Value ;

// ToArgb keeps the alpha channel, which matches the Color.FromArgb(int) calls used when loading.
testSetup .ColorLeft =buttonColorLeft .BackColor .ToArgb ();
testSetup .ColorRight =buttonColorRight .BackColor .ToArgb ();
}
#endregion

#region Events

/// <summary>
/// settings changed
/// </summary>
private void OnSettingsChanged () {
// Every user edit passes through here, and Save reads this flag before prompting or writing
// anything.
dataChanged =true ;

// The null check also covers the constructor, where TextChanged already fires before any host has
// subscribed.
if (SettingsChangedEvent !=null )
SettingsChangedEvent ();
}

/// <summary>
/// scroll start input level
/// </summary>
private void scrollBarStartInputLevel_Scroll (object e,ScrollEventArgs m) {
// This keeps start at or below end. With end at 70, dragging start to 75 caps the new value at 70,
// and the label shows 70.
if (m .NewValue >scrollBarEndInputLevel .Value )
m .NewValue =scrollBarEndInputLevel .Value ;

labelStartInputLevel .Text =string .Format (Properties .Resource .textInputLevelStart ,m .NewValue .ToString ());

OnSettingsChanged ();
// Update repaints the invalidated areas at once, so the label keeps up with the drag.
Update ();
}

/// <summary>
/// scroll end input level
/// </summary>
private void scrollBarEndInputLevel_Scroll (object e,ScrollEventArgs m) {
// This mirrors the start handler so that end never drops below start. With start at 60, dragging
// end to 55 leaves it at 60.
if (m .NewValue <scrollBarStartInputLevel .Value )
m .NewValue =scrollBarStartInputLevel .Value ;

labelEndInputLevel .Text =string .Format (Properties .Resource .textInputLevelStop ,m .NewValue .ToString ());

OnSettingsChanged ();
Update ();
}

/// <summary>
/// scroll stimulus resolution
/// </summary>
private void scrollBarStimulusResolution_Scroll (object e,ScrollEventArgs m) {
// Resolution is shown as the raw bar value, which ranges from 1 to 5.
labelStimulusResolution .Text =string .Format (Properties .Resource .textStimulusResolution ,m .NewValue .ToString ());

OnSettingsChanged ();
Update ();
}

/// <summary>
/// Set readonly
/// </summary>
/// <param name="readOnly"></param>
public void ReadOnly (bool readOnly) {
// Only the panel's direct children are toggled. The controls nested inside the advanced group and
// the stimulus panel follow the enabled state of their container.
foreach (Control ctrl in this .Controls )
{
// Two controls, picked by name, keep their enabled state; every other top-level control is
// disabled when readOnly is true and enabled when it is false.
if (ctrl .Name !=N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36292 )&&ctrl .Name !=N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36312 ))
{
ctrl .Enabled =!readOnly;
}
}
}

/// <summary>
/// scroll stimulus frequency
/// </summary>
private void scrollBarStimulusFrequency_Scroll (object e,ScrollEventArgs m) {
// The label shows the frequency for the new position, not the position itself.
OctaveFrequencyList OctaveFrequencies =new OctaveFrequencyList ();
labelStimulusFrequency .Text =string .Format (Properties .Resource .textStimulusFrequency ,OctaveFrequencies .GetFrequency (m .NewValue ));

OnSettingsChanged ();
Update ();
}

/// <summary>
/// scroll sweep speed
/// </summary>
private void scrollBarSweepSpeed_Scroll (object e,ScrollEventArgs m) {
// Sweep speed is shown as the raw bar value, which ranges from 1 to 60.
labelSweepSpeed .Text =string .Format (Properties .Resource .textSweepSpeed ,m .NewValue .ToString ());

OnSettingsChanged ();
Update ();
}

/// <summary>
/// scroll preconditioning
/// </summary>
private void scrollBarPreconditioning_Scroll (object e,ScrollEventArgs m) {
PreconditioningList Preconditioning =new PreconditioningList ();

// From position 37 up to the maximum of 120, the list value is divided by 1000 and shown with the
// seconds text; below 37 it is shown as returned.
if (m .NewValue <37 )
{
labelPreconditioning .Text =string .Format (Properties .Resource .textPreconditioning ,Preconditioning .GetPreconditioning (m .NewValue ));
}
else
{
labelPreconditioning .Text =string .Format (Properties .Resource .textPreconditioningSeconds ,(Preconditioning .GetPreconditioning (m .NewValue ))/1000);
}

OnSettingsChanged ();
Update ();
}

/// <summary>
/// scroll sweep delay
/// </summary>
private void scrollBarSweepDelay_Scroll (object e,ScrollEventArgs m) {
SweepDelayList SweepDelay =new SweepDelayList ();

// This uses the same split at position 100 as InitControls, so the label looks the same whether it
// was set on load or by scrolling.
if (m .NewValue <100 )
{
labelSweepDelay .Text =string .Format (Properties .Resource .textSweepDelay ,SweepDelay .GetSweepDelay (m .NewValue ));
}
else
{
double tp0 =SweepDelay .GetSweepDelay (m .NewValue )/1000.0 ;
labelSweepDelay .Text =string .Format (Properties .Resource .textSweepDelaySeconds ,tp0 .ToString (N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36340 )));
}

OnSettingsChanged ();
Update ();
}

/// <summary>
/// continuous test checked
/// </summary>
private void checkBoxContinuous_CheckedChanged (object e,EventArgs m) {
// This only changes the enabled state; the Click handler records the change, so the Checked
// assignment in InitControls leaves the panel clean.
labelSweepDelay .Enabled =scrollBarSweepDelay .Enabled =checkBoxContinuous .Checked ;
}

/// <summary>
/// continuous test clicked
/// </summary>
private void checkBoxContinuous_Click (object e,EventArgs m) {
// Only user clicks count as changes, not Checked being set from code.
OnSettingsChanged ();
}

/// <summary>
/// change test name
/// </summary>
private void textBoxTestName_TextChanged (object e,EventArgs m) {
// This also fires when the text is set from code, including the assignment in InitControls.
OnSettingsChanged ();
}

/// <summary>
/// change sound selection
/// </summary>
private void soundSelection_Changed (object e,EventArgs m) {
OnSettingsChanged ();
}

/// <summary>
/// close the page
/// </summary>
private void Dialog_FormClosing (object e,FormClosingEventArgs m) {
}

/// <summary>
/// Select letf ear color
/// </summary>
private void buttonColorLeft_Click (object e,EventArgs m) {
// The dialog opens on the button's current color. Only OK applies the chosen color and marks the
// change, so Cancel leaves both the color and the flag alone.
colorDialog .Color =buttonColorLeft .BackColor ;
DialogResult ret =colorDialog .ShowDialog ();

if (ret ==DialogResult .OK )
{
buttonColorLeft .BackColor =colorDialog .Color ;

OnSettingsChanged ();
}
}

/// <summary>
/// Select right ear color
/// </summary>
private void buttonColorRight_Click (object e,EventArgs m) {
// This follows the same flow as the left button, sharing the one color dialog.
colorDialog .Color =buttonColorRight .BackColor ;
DialogResult ret =colorDialog .ShowDialog ();

if (ret ==DialogResult .OK )
{
buttonColorRight .BackColor =colorDialog .Color ;

OnSettingsChanged ();
}
}

/// <summary>
/// stimulus selection committed
/// </summary>
private void stimulusList_SelectionChangeCommitted (object e,EventArgs m) {
// SelectionChangeCommitted is a user-driven ComboBox event, so setting SelectedStimulus in
// InitControls does not mark the panel dirty.
OnSettingsChanged ();
}

/// <summary>
/// click show gain values
/// </summary>
private void checkBoxShowGainValues_Click (object e,EventArgs m) {
// Click, rather than CheckedChanged, is used so that loading the stored value does not count as a
// change.
OnSettingsChanged ();
}

/// <summary>
/// scroll smoothing index
/// </summary>
private void scrollBarSmoothing_Scroll (object e,ScrollEventArgs m) {
// Position 0 means off: position 3 shows "3", while 0 shows the off text.
int value =m .NewValue ;
string indexText =value .ToString ();

if (value ==0 )
{
indexText =Properties .Resource .textOff ;
}
labelSmoothing .Text =String .Format ( Properties .Resource .textSmoothingIndex , indexText );

OnSettingsChanged ();
}

/// <summary>
/// collapsed
/// </summary>
private void menuGroupBoxAdvanced_Collapsed (MenuGroupBox g) {
// A collapsed group drops its tint and shows through to the background.
menuGroupBoxAdvanced .BackColor =Color .Transparent ;
}

/// <summary>
/// expanded
/// </summary>
private void menuGroupBoxAdvanced_Expanded (MenuGroupBox g) {
// An expanded group uses the same translucent dark green, alpha 120, that InitControls and the
// Load handler apply.
menuGroupBoxAdvanced .BackColor =Color .FromArgb (120,Colors .GreenDark );
}

/// <summary>
/// load the page
/// </summary>
private void SettingsInputOutputDialog_Load (object e,EventArgs m) {
// Read-only setups skip both the collapse and the tint below and keep the tint set in
// InitControls.
if (testSetup .Readonly ==true )
{
return ;
}

if (advancedSettingsVisible ==false )
{
// When advanced settings are hidden, the group starts collapsed and the method returns before the
// tint is applied.
menuGroupBoxAdvanced .Collapse ();
return ;
}

// The group stays expanded and gets the translucent dark green.
menuGroupBoxAdvanced .BackColor =Color .FromArgb (120,Colors .GreenDark );
}


/// <summary>
/// clean up used resources
/// </summary>
/// <param name="disposing"></param>
protected override void Dispose (bool disposing) {
// Only managed components are released when disposing is true; the base class then releases the
// control itself.
if (disposing &&components !=null )
components .Dispose ();
base .Dispose (disposing );
}
#endregion

#region Component Designer generated code
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent () {
// The resource manager supplies the localized layout and text of each control through
// ApplyResources, looked up under the name passed with it.
global::System.ComponentModel.ComponentResourceManager resources =new global::System.ComponentModel.ComponentResourceManager (typeof (SettingsInputOutputDialog ));
colorDialog =new global::System.Windows.Forms.ColorDialog ();
groupBoxColors =new global::ZenveNo.UI.GroupBox ();
buttonColorRight =new global::ZenveNo.UI.TestButton ();
buttonColorLeft =new global::ZenveNo.UI.TestButton ();
groupBoxSettings =new global::ZenveNo.UI.GroupBox ();
labelSmoothing =new global::ZenveNo.UI.Label ();
scrollBarSmoothing =new global::ZenveNo.UI.SetupScrollBar ();
checkBoxShowGainValues =new global::ZenveNo.UI.CheckBox ();
labelSweepDelay =new global::ZenveNo.UI.Label ();
scrollBarSweepDelay =new global::ZenveNo.UI.SetupScrollBar ();
checkBoxContinuous =new global::ZenveNo.UI.CheckBox ();
scrollBarPreconditioning =new global::ZenveNo.UI.SetupScrollBar ();
labelPreconditioning =new global::ZenveNo.UI.Label ();
scrollBarSweepSpeed =new global::ZenveNo.UI.SetupScrollBar ();
labelSweepSpeed =new global::ZenveNo.UI.Label ();
scrollBarStimulusFrequency =new global::ZenveNo.UI.SetupScrollBar ();
labelStimulusFrequency =new global::ZenveNo.UI.Label ();
scrollBarStimulusResolution =new global::ZenveNo.UI.SetupScrollBar ();
labelStimulusResolution =new global::ZenveNo.UI.Label ();
labelEndInputLevel =new global::ZenveNo.UI.Label ();
scrollBarEndInputLevel =new global::ZenveNo.UI.SetupScrollBar ();
labelStartInputLevel =new global::ZenveNo.UI.Label ();
scrollBarStartInputLevel =new global::ZenveNo.UI.SetupScrollBar ();
labelStimulus =new global::ZenveNo.UI.Label ();
textBoxTestName =new global::ZenveNo.UI.TextBox ();
labelTestName =new global::ZenveNo.UI.Label ();
panelStimulus =new global::ZenveNo.UI.Panel ();
stimulusList =new global::ZALNERO.REM.SettingsUI.StimulusList ();
menuGroupBoxAdvanced =new global::ZenveNo.UI.MenuGroupBox ();
// Layout is suspended on every container while children are added and resumed at the end, so
// positions are worked out once.
groupBoxColors .SuspendLayout ();
groupBoxSettings .SuspendLayout ();
panelStimulus .SuspendLayout ();
menuGroupBoxAdvanced .SuspendLayout ();
SuspendLayout ();
// 
// groupBoxColors
// 
groupBoxColors .CaptionFormat =global::ZenveNo.UI.Wrap .None ;
groupBoxColors .CaptionTextAlign =global::System.Windows.Forms.HorizontalAlignment .Left ;
groupBoxColors .Controls .Add (buttonColorRight );
groupBoxColors .Controls .Add (buttonColorLeft );
resources .ApplyResources (groupBoxColors ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36348 ));
groupBoxColors .MinimumSize =new global::System.Drawing .Size (0 ,0 );
groupBoxColors .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36370 );
groupBoxColors .PaintType =global::ZenveNo.UI.GroupBox .PaintTypes .Normal ;
groupBoxColors .TabStop =false ;
// 
// buttonColorRight
// 
buttonColorRight .BackColor =global::System.Drawing .Color .Red ;
buttonColorRight .Checkable =false ;
resources .ApplyResources (buttonColorRight ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36392 ));
buttonColorRight .ForeColor =global::System.Drawing .Color .Black ;
buttonColorRight .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36428 );
buttonColorRight .UseVisualStyleBackColor =false ;
buttonColorRight .Click +=buttonColorRight_Click ;
// 
// buttonColorLeft
// 
buttonColorLeft .BackColor =global::System.Drawing .Color .Blue ;
buttonColorLeft .Checkable =false ;
resources .ApplyResources (buttonColorLeft ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36464 ));
buttonColorLeft .ForeColor =global::System.Drawing .Color .Black ;
buttonColorLeft .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36498 );
buttonColorLeft .UseVisualStyleBackColor =false ;
buttonColorLeft .Click +=buttonColorLeft_Click ;
// 
// groupBoxSettings
// 
groupBoxSettings .CaptionFormat =global::ZenveNo.UI.Wrap .None ;
groupBoxSettings .CaptionTextAlign =global::System.Windows.Forms.HorizontalAlignment .Left ;
groupBoxSettings .Controls .Add (labelSmoothing );
groupBoxSettings .Controls .Add (scrollBarSmoothing );
groupBoxSettings .Controls .Add (checkBoxShowGainValues );
groupBoxSettings .Controls .Add (labelSweepDelay );
groupBoxSettings .Controls .Add (scrollBarSweepDelay );
groupBoxSettings .Controls .Add (checkBoxContinuous );
groupBoxSettings .Controls .Add (scrollBarPreconditioning );
groupBoxSettings .Controls .Add (labelPreconditioning );
groupBoxSettings .Controls .Add (scrollBarSweepSpeed );
groupBoxSettings .Controls .Add (labelSweepSpeed );
groupBoxSettings .Controls .Add (scrollBarStimulusResolution );
groupBoxSettings .Controls .Add (labelStimulusResolution );
groupBoxSettings .Controls .Add (labelEndInputLevel );
groupBoxSettings .Controls .Add (scrollBarEndInputLevel );
groupBoxSettings .Controls .Add (labelStartInputLevel );
groupBoxSettings .Controls .Add (scrollBarStartInputLevel );
resources .ApplyResources (groupBoxSettings ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36532 ));
groupBoxSettings .ForeColor =global::System.Drawing .Color .White ;
groupBoxSettings .MinimumSize =new global::System.Drawing .Size (0 ,0 );
groupBoxSettings .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36554 );
groupBoxSettings .PaintType =global::ZenveNo.UI.GroupBox .PaintTypes .Normal ;
groupBoxSettings .TabStop =false ;
// 
// labelSmoothing
// 
resources .ApplyResources (labelSmoothing ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36576 ));
labelSmoothing .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36618 );
labelSmoothing .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarSmoothing
// 
scrollBarSmoothing .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarSmoothing ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36660 ));
scrollBarSmoothing .ForeColor =global::System.Drawing .Color .White ;
scrollBarSmoothing .LargeChange =1 ;
// Smoothing runs up to 10, and position 0 is shown as off.
scrollBarSmoothing .Maximum =10 ;
scrollBarSmoothing .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36720 );
scrollBarSmoothing .TabStop =true ;
scrollBarSmoothing .Scroll +=scrollBarSmoothing_Scroll ;
// 
// checkBoxShowGainValues
// 
resources .ApplyResources (checkBoxShowGainValues ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36780 ));
checkBoxShowGainValues .ForeColor =global::System.Drawing .Color .White ;
checkBoxShowGainValues .Image =null ;
checkBoxShowGainValues .MinimumSize =new global::System.Drawing .Size (0 ,0 );
checkBoxShowGainValues .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36816 );
checkBoxShowGainValues .UseVisualStyleBackColor =true ;
checkBoxShowGainValues .Click +=checkBoxShowGainValues_Click ;
// 
// labelSweepDelay
// 
resources .ApplyResources (labelSweepDelay ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36852 ));
labelSweepDelay .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36886 );
labelSweepDelay .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarSweepDelay
// 
scrollBarSweepDelay .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarSweepDelay ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36920 ));
scrollBarSweepDelay .ForeColor =global::System.Drawing .Color .White ;
// Positions from 100 to 108 are shown in seconds by the delay handlers.
scrollBarSweepDelay .Maximum =108 ;
scrollBarSweepDelay .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (36972 );
scrollBarSweepDelay .TabStop =true ;
scrollBarSweepDelay .Scroll +=scrollBarSweepDelay_Scroll ;
// 
// checkBoxContinuous
// 
resources .ApplyResources (checkBoxContinuous ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37024 ));
checkBoxContinuous .ForeColor =global::System.Drawing .Color .White ;
checkBoxContinuous .Image =null ;
checkBoxContinuous .MinimumSize =new global::System.Drawing .Size (0 ,0 );
checkBoxContinuous .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37086 );
checkBoxContinuous .UseVisualStyleBackColor =true ;
checkBoxContinuous .Click +=checkBoxContinuous_Click ;
checkBoxContinuous .CheckedChanged +=checkBoxContinuous_CheckedChanged ;
// 
// scrollBarPreconditioning
// 
scrollBarPreconditioning .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarPreconditioning ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37148 ));
scrollBarPreconditioning .ForeColor =global::System.Drawing .Color .White ;
// Positions from 37 to 120 are shown in seconds by the scroll handler.
scrollBarPreconditioning .Maximum =120 ;
scrollBarPreconditioning .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37210 );
scrollBarPreconditioning .TabStop =true ;
scrollBarPreconditioning .Scroll +=scrollBarPreconditioning_Scroll ;
// 
// labelPreconditioning
// 
resources .ApplyResources (labelPreconditioning ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37272 ));
labelPreconditioning .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37316 );
labelPreconditioning .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarSweepSpeed
// 
scrollBarSweepSpeed .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarSweepSpeed ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37360 ));
scrollBarSweepSpeed .ForeColor =global::System.Drawing .Color .White ;
scrollBarSweepSpeed .LargeChange =5 ;
// Sweep speed ranges from 1 to 60 and starts at 10 for a new setup.
scrollBarSweepSpeed .Maximum =60 ;
scrollBarSweepSpeed .Minimum =1 ;
scrollBarSweepSpeed .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37412 );
scrollBarSweepSpeed .TabStop =true ;
scrollBarSweepSpeed .Value =10 ;
scrollBarSweepSpeed .Scroll +=scrollBarSweepSpeed_Scroll ;
// 
// labelSweepSpeed
// 
resources .ApplyResources (labelSweepSpeed ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37464 ));
labelSweepSpeed .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37498 );
labelSweepSpeed .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarStimulusFrequency
// 
scrollBarStimulusFrequency .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarStimulusFrequency ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37532 ));
scrollBarStimulusFrequency .ForeColor =global::System.Drawing .Color .White ;
// Frequency positions run from 16 to 176; 112 is the default for a new setup.
scrollBarStimulusFrequency .Maximum =176 ;
scrollBarStimulusFrequency .Minimum =16 ;
scrollBarStimulusFrequency .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37598 );
scrollBarStimulusFrequency .TabStop =true ;
scrollBarStimulusFrequency .Value =112 ;
scrollBarStimulusFrequency .Scroll +=scrollBarStimulusFrequency_Scroll ;
// 
// labelStimulusFrequency
// 
resources .ApplyResources (labelStimulusFrequency ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37664 ));
labelStimulusFrequency .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37712 );
labelStimulusFrequency .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarStimulusResolution
// 
scrollBarStimulusResolution .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarStimulusResolution ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37760 ));
scrollBarStimulusResolution .ForeColor =global::System.Drawing .Color .White ;
scrollBarStimulusResolution .LargeChange =1 ;
scrollBarStimulusResolution .Maximum =5 ;
scrollBarStimulusResolution .Minimum =1 ;
scrollBarStimulusResolution .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37828 );
scrollBarStimulusResolution .TabStop =true ;
scrollBarStimulusResolution .Value =2 ;
scrollBarStimulusResolution .Scroll +=scrollBarStimulusResolution_Scroll ;
// 
// labelStimulusResolution
// 
resources .ApplyResources (labelStimulusResolution ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37896 ));
labelStimulusResolution .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (37946 );
labelStimulusResolution .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
//
// labelEndInputLevel
//
resources .ApplyResources(labelEndInputLevel, N6FEDBhN9UO7tiOVmR.KxEivblf3GWuFCs6ql.Gi3sofE2FU(37996));
labelEndInputLevel.Name = N6FEDBhN9UO7tiOVmR.KxEivblf3GWuFCs6ql.Gi3sofE2FU(38038);
labelEndInputLevel.RequiredIndicatorAlign = global::System.Drawing.ContentAlignment.TopRight;
// 
// scrollBarEndInputLevel
// 
scrollBarEndInputLevel .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarEndInputLevel ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38080 ));
scrollBarEndInputLevel .ForeColor =global::System.Drawing .Color .White ;
scrollBarEndInputLevel .LargeChange =5 ;
// End level starts at 40, the same minimum as the start bar, so the two can meet; the start and
// end handlers keep start at or below end.
scrollBarEndInputLevel .Minimum =40 ;
scrollBarEndInputLevel .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38140 );
scrollBarEndInputLevel .TabStop =true ;
scrollBarEndInputLevel .Value =90 ;
scrollBarEndInputLevel .Scroll +=scrollBarEndInputLevel_Scroll ;
// 
// labelStartInputLevel
// 
resources .ApplyResources (labelStartInputLevel ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38200 ));
labelStartInputLevel .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38244 );
labelStartInputLevel .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// scrollBarStartInputLevel
// 
scrollBarStartInputLevel .BackColor =global::System.Drawing .Color .Transparent ;
resources .ApplyResources (scrollBarStartInputLevel ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38288 ));
scrollBarStartInputLevel .ForeColor =global::System.Drawing .Color .White ;
scrollBarStartInputLevel .LargeChange =5 ;
// Start level ranges from 40 to 90 and starts at the bottom of that range.
scrollBarStartInputLevel .Maximum =90 ;
scrollBarStartInputLevel .Minimum =40 ;
scrollBarStartInputLevel .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38350 );
scrollBarStartInputLevel .TabStop =true ;
scrollBarStartInputLevel .Value =40 ;
scrollBarStartInputLevel .Scroll +=scrollBarStartInputLevel_Scroll ;
// 
// labelStimulus
// 
resources .ApplyResources (labelStimulus ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38412 ));
labelStimulus .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38428 );
labelStimulus .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// textBoxTestName
// 
textBoxTestName .AutoCompleteMode =global::System.Windows.Forms.AutoCompleteMode .None ;
textBoxTestName .AutoCompleteSource =global::System.Windows.Forms.AutoCompleteSource .None ;
resources .ApplyResources (textBoxTestName ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38444 ));
textBoxTestName .AutoValidate =global::System.Windows.Forms.AutoValidate .EnableAllowFocusChange ;
textBoxTestName .ForeColor =global::System.Drawing .SystemColors .WindowText ;
textBoxTestName .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38478 );
textBoxTestName .TextBackColor =global::System.Drawing .SystemColors .Window ;
// Every text change, including changes made from code, goes through OnSettingsChanged.
textBoxTestName .TextChanged +=textBoxTestName_TextChanged ;
// 
// labelTestName
// 
resources .ApplyResources (labelTestName ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38512 ));
labelTestName .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38550 );
labelTestName .RequiredIndicatorAlign =global::System.Drawing .ContentAlignment .TopRight ;
// 
// panelStimulus
// 
panelStimulus .Controls .Add (labelStimulus );
panelStimulus .Controls .Add (stimulusList );
panelStimulus .Controls .Add (labelStimulusFrequency );
panelStimulus .Controls .Add (scrollBarStimulusFrequency );
resources .ApplyResources (panelStimulus ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38588 ));
panelStimulus .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38604 );
panelStimulus .RoundCorners =global::ZenveNo.UI.Corners .All ;
// 
// stimulusList
// 
stimulusList .BackColor =global::System.Drawing .SystemColors .Control ;
stimulusList .CustomSoundFile ="";
stimulusList .DrawMode =global::System.Windows.Forms.DrawMode .OwnerDrawFixed ;
resources .ApplyResources (stimulusList ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38620 ));
stimulusList .FormattingEnabled =true ;
stimulusList .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38648 );
// The enum value -1 stays in place until InitControls selects the stored stimulus, and it is kept
// for a setup with no name.
stimulusList .SelectedStimulus =((global::REMCommon.StimulusType )(-1));
stimulusList .SelectionChangeCommitted +=stimulusList_SelectionChangeCommitted ;
// 
// menuGroupBoxAdvanced
// 
menuGroupBoxAdvanced .CaptionFormatFlag =global::ZenveNo.UI.MenuGroupBox .FormatFlag .None ;
menuGroupBoxAdvanced .CaptionStyle =global::ZenveNo.UI.MenuGroupBox .CaptionStyleEnum .Normal ;
menuGroupBoxAdvanced .CaptionTextAlign =global::System.Windows.Forms.HorizontalAlignment .Left ;
menuGroupBoxAdvanced .Controls .Add (groupBoxSettings );
menuGroupBoxAdvanced .Controls .Add (groupBoxColors );
resources .ApplyResources (menuGroupBoxAdvanced ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38676 ));
menuGroupBoxAdvanced .ForeColor =global::System.Drawing .Color .White ;
menuGroupBoxAdvanced .HideControlsInCaption =false ;
menuGroupBoxAdvanced .Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38720 );
// These handlers switch the group's tint as it opens and closes.
menuGroupBoxAdvanced .Expanded +=menuGroupBoxAdvanced_Expanded ;
menuGroupBoxAdvanced .Collapsed +=menuGroupBoxAdvanced_Collapsed ;
// 
// SettingsInputOutputDialog
// 
resources .ApplyResources (this ,N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38764 ));
AutoScaleMode =global::System.Windows.Forms.AutoScaleMode .None ;
BackColor =global::System.Drawing .Color .Silver ;
Controls .Add (menuGroupBoxAdvanced );
Controls .Add (panelStimulus );
Controls .Add (textBoxTestName );
Controls .Add (labelTestName );
DoubleBuffered =true ;
Name =N6FEDBhN9UO7tiOVmR .KxEivblf3GWuFCs6ql .Gi3sofE2FU (38778 );
// Load runs before the control is first shown, which is after the constructor, so testSetup and
// advancedSettingsVisible are already set by then.
Load +=SettingsInputOutputDialog_Load ;
groupBoxColors .ResumeLayout (false );
groupBoxSettings .ResumeLayout (false );
groupBoxSettings .PerformLayout ();
panelStimulus .ResumeLayout (false );
panelStimulus .PerformLayout ();
menuGroupBoxAdvanced .ResumeLayout (false );
ResumeLayout (false );
PerformLayout ();
}
#endregion
#region Member Variables

//---------- Dialog items
private ZenveNo.UI.CheckBox checkBoxContinuous; //Continuous test
private TestButton buttonColorRight; //Button right ear color
private TestButton buttonColorLeft; //Button left ear color
private ZenveNo.UI.GroupBox groupBoxSettings;
private ZenveNo.UI.GroupBox groupBoxColors;
private ZenveNo.UI.CheckBox checkBoxShowGainValues; //check box show gain values
private ZenveNo.UI.Label labelSmoothing; //label smoothing size
private SetupScrollBar scrollBarSmoothing; //scroll bar smotthing size
private ZenveNo.UI.Label labelSweepDelay; //lable sweep delay
private SetupScrollBar scrollBarSweepDelay; //scroll sweep delay
private ZenveNo.UI.Label labelPreconditioning; //lable preconditioning
private SetupScrollBar scrollBarPreconditioning; //scroll bar preconditioning
private ZenveNo.UI.Label labelSweepSpeed; //lable sweep speed
private SetupScrollBar scrollBarSweepSpeed; //scroll bar sweep speed
private ZenveNo.UI.Label labelStimulusFrequency; //label stimulus
private SetupScrollBar scrollBarStimulusFrequency; //scroll bar stimulus hz
private ZenveNo.UI.Label labelStimulusResolution; //lable stimulus adjustment
private SetupScrollBar scrollBarStimulusResolution; //scroll bar stimulus adjustment
private ZenveNo.UI.Label labelEndInputLevel; //lable end input level
private SetupScrollBar scrollBarEndInputLevel; // scroll bar end input level
private ZenveNo.UI.Label labelStartInputLevel; //lable start input level
private SetupScrollBar scrollBarStartInputLevel; //scroll bar start input level
private ZenveNo.UI.Label labelStimulus; //label name stimulus
internal ZenveNo.UI.TextBox textBoxTestName; //text box name of the test
private ZenveNo.UI.Panel panelStimulus;
private StimulusList stimulusList; //combo box stimulus type
private ColorDialog colorDialog; // color dialo
private MenuGroupBox menuGroupBoxAdvanced; //group controlling control dialog
private IContainer components;
/// <summary>
/// Set by any user edit through OnSettingsChanged, and cleared at the end of InitControls and by a
/// No answer in Save.
/// </summary>
bool dataChanged = false;
/// <summary>
/// The caller's setup object, cast once in the constructor; InitControls reads it and AssignData
/// overwrites it.
/// </summary>
ZALNERO .REM .SettingsData .TestSetupInputOutput testSetup;

/// <summary>
/// When true, the test name cannot be edited.
/// </summary>
bool isTemporary = false;
/// <summary>
/// When false, the Load handler collapses the advanced group.
/// </summary>
bool advancedSettingsVisible = true;
#endregion



}
}
