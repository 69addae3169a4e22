/*
 * Lets the user view and change keyboard shortcuts per test module, working against the shortcut
 * manager held in the MainLogic general settings. Module tabs pick a shortcut list, which is drawn
 * as two parallel columns of labels: command names and keys. Clicking a key label opens the edit
 * panel for that ShortcutKey; clicking the custom field turns on recording, and OnKeyDown then
 * passes each key combination through ProcessKey into that field's text and Tag. ShowSave checks
 * the pending key with the manager and shows any conflict message. Save, Clear, Restore defaults
 * and Import change the manager, write settings to the suite settings path and reload the current
 * tab, with selectedModuleLabel, selectedCommand, recordKeys and customShortcutLabel.Tag as the
 * shared state.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZALNERO.AUD;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.SettingsUI.Properties;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZALNERO.ModuleControlInterface;
using ZenveNo.UI;
using ZenveNo.Logic;
using ZenveNo.MemoryLoggerModuleInterface;
using Label = ZenveNo.UI.Label;

#endregion

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// this Class is used to Capture or change the keys for specific operations.
    /// Assigners label needed which will used by source to capture the key inputs. This will fire 
    /// On key pressed event and will captre the key.
    /// </summary>
    public partial class ShortcutKeyManager : GradientForm
    {
        /// <summary>
        /// Handler type for KeyClosed; it takes no arguments, so listeners learn only that the form
        /// is closing.
        /// </summary>
        public delegate void Notify();  // delegate
        /// <summary>
        /// Raised only from BackPictureBox_Click, just before the form closes, and only when a
        /// handler is attached.
        /// </summary>
        public event Notify KeyClosed;

        /// <summary>
        /// Must be set before UpdateModuleTabs runs, because building the tabs reads
        /// FeatureAvailability and the first tab click reads the shortcut manager.
        /// </summary>
        public MainLogic mainlogic;
        /// <summary>
        /// Module tabs in creation order, so index 0 is always the first Manual tab added in
        /// UpdateModuleTabs; used to reset the view and to clear tab highlights.
        /// </summary>
        List<Label> moduleLabels = new List<Label>();
        /// <summary>
        /// Holds only the key-column labels of the current view (not the name labels), each tagged
        /// with its ShortcutKey; rebuilt on every refresh.
        /// </summary>
        List<Label> commandsLabel = new List<Label>();
        /// <summary>
        /// Current tab; its Tag gives the TestType passed to every manager check, and its Text
        /// picks the Manual slice in LoadModuleKeys.
        /// </summary>
        Label selectedModuleLabel;
        /// <summary>
        /// Null means no command is being edited; the edit panel is hidden whenever this is
        /// cleared.
        /// </summary>
        ShortcutKey selectedCommand = null;
        /// <summary>
        /// Gate for ProcessKey: while false, key presses reach the base handler but do not change
        /// the custom field.
        /// </summary>
        bool recordKeys = false;
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public ShortcutKeyManager(MainLogic mainLogic)
        {
            // These styles make the form paint itself through a double buffer, which avoids
            // flicker when the gradient and rounded labels are redrawn, for example on resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Designer controls must exist before the tabs are built and before handlers are
            // attached below.
            InitializeComponent();
            mainlogic = mainLogic;
            //Labels for side panel
            UpdateModuleTabs();
            // Hover handlers give the buttons an orange border; the custom field uses its own
            // leave handler (next lines) so an empty field returns to grey instead of white.
            customShortcutLabel.MouseEnter += Label_MouseEnter; cancelLabel.MouseEnter += Label_MouseEnter; clearLabel.MouseEnter += Label_MouseEnter;
            saveLabel.MouseEnter += Label_MouseEnter; exportLabel.MouseEnter += Label_MouseEnter; importLabel.MouseEnter += Label_MouseEnter; restoreDefaultsLabel.MouseEnter += Label_MouseEnter;
            customShortcutLabel.MouseLeave += CustomShortcutLabel_MouseLeave; cancelLabel.MouseLeave += Label_MouseLeave; clearLabel.MouseLeave += Label_MouseLeave;
            saveLabel.MouseLeave += Label_MouseLeave; exportLabel.MouseLeave += Label_MouseLeave; importLabel.MouseLeave += Label_MouseLeave; restoreDefaultsLabel.MouseLeave += Label_MouseLeave;
        }
        #endregion

        /// <summary>
        ///Update Module Tabs 
        /// </summary>
        private void UpdateModuleTabs()
        {
            // The three Manual tabs come first, so moduleLabels[0] is the NOPN tab. All three
            // carry TestType.Manual and are told apart only by their text.
            AddModuleLabel(TestType.Manual, Settings.NOPNLabel);
            AddModuleLabel(TestType.Manual, Settings.SDLabel);
            AddModuleLabel(TestType.Manual, Settings.TELabel);
            // Adds one more tab for each supported test type, captioned with that type's text.
            foreach (TestType testType in mainlogic.FeatureAvailability.SupportedTests)
            {
                AddModuleLabel(testType, testType.GetAsText());
            }
            // Selects the first tab at startup; the sender is all the handler reads, so null event
            // args are enough.
            ModuleLabel_Click(moduleLabels[0], null);
        }
        /// <summary>
        /// On Label Module Clicked
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void ModuleLabel_Click(object sender, EventArgs e)
        {
            // Only module labels are wired to this handler, so the cast holds; clicking the active
            // tab again simply reloads it.
            Label moduleLabel = (Label)sender;
            foreach (Label label in moduleLabels)
            {
                if (label != moduleLabel)
                {
                    label.BackColor = Color.Transparent;
                }
            }
            moduleLabel.BackColor = Color.DarkOrange;
            selectedModuleLabel = moduleLabel;
            // clearSelection is true, so switching tabs hides the edit panel; selectedCommand is
            // left as it was.
            LoadModuleKeys((TestType)moduleLabel.Tag, moduleLabel.Text, true);
        }

        /// <summary>
        /// Load Module Keys
        /// </summary>
        /// <param name="testType">TestType parameter</param>
        /// <param name="moduleName">String parameter</param>
        /// <param name="clearSelection">Bool parameter</param>
        private void LoadModuleKeys(TestType testType, string moduleName, bool clearSelection)
        {
            // One list per TestType; for Manual it is split by index ranges below.
            List<ShortcutKey> shortcutKeys = mainlogic.GeneralSettings.CurrentShortCutManager.GetShortcutList(testType);
            if (testType == TestType.Manual)
            {
                // Every Manual label shares one shortcut list, told apart by the label text, which
                // is the tab's caption after the space added in AddModuleLabel. (Word 2 of the
                // text was compared with the whole caption, which never matched.)
                string caption = moduleName.Substring(1);
                // Fixed slices of the shared Manual list: SD shows entries 0 to 13, TE entries 14
                // to 27, and NOPN entries 28 to the end, so these boundaries must match the order
                // the manager builds that list in.
                if (caption == Settings.SDLabel) { RefreshTestKeyLists(shortcutKeys, 0, 14, clearSelection); }
                if (caption == Settings.TELabel) { RefreshTestKeyLists(shortcutKeys, 14, 28, clearSelection); }
                if (caption == Settings.NOPNLabel) { RefreshTestKeyLists(shortcutKeys, 28, shortcutKeys.Count, clearSelection); }
            }
            else
            {
                // Other test types show their whole list.
                RefreshTestKeyLists(shortcutKeys, 0, shortcutKeys.Count, clearSelection);
            }
        }

        /// <summary>
        /// On Refresh Key panel for selected test type
        /// </summary>
        /// <param name="keyMap">Shortcut keys</param>
        /// <param name="startIndex">First index</param>
        /// <param name="endIndex">Index after the last one</param>
        /// <param name="clearSelection">Bool parameter</param>
        private void RefreshTestKeyLists(List<ShortcutKey> keyMap, int startIndex, int endIndex, bool clearSelection)
        {
            // When false, the edit panel stays open and the selected command's key is highlighted
            // again after the rebuild, as used after Save, Clear, Import and Restore.
            if (clearSelection) this.editPanel.Visible = false;
            commandNamesFlowPanel.Controls.Clear();
            commandKeysFlowPanel.Controls.Clear();
            commandsLabel.Clear();
            for (int keyIndex = startIndex; keyIndex < endIndex; keyIndex++)
            {
                // Name column entry, 280 wide, with no click handler; the same ShortcutKey is the
                // tag of both labels of a row.
                Label commandLabel = CreateCommandLabel(CommandsExstensions.EnumWrapperString(keyMap[keyIndex].Key), keyMap[keyIndex], 280, false);
                commandNamesFlowPanel.Controls.Add(commandLabel);
                // Key column entry, 100 wide and clickable; this second label is the one kept in
                // commandsLabel and coloured below.
                commandLabel = CreateCommandLabel(GetAsString(keyMap[keyIndex].GetUsedShortcutKey), keyMap[keyIndex], 100, true);
                commandKeysFlowPanel.Controls.Add(commandLabel);
                // Orange text marks a command whose active key differs from its default.
                if (keyMap[keyIndex].GetUsedShortcutKey != keyMap[keyIndex].GetDefaultShortcut) commandLabel.ForeColor = Color.Orange;
                // Reference comparison: the label is highlighted only if it holds the same
                // ShortcutKey object that was selected.
                if (clearSelection == false && selectedCommand != null && keyMap[keyIndex] == selectedCommand)
                {
                    commandLabel.BackColor = Color.DarkOrange;
                    commandLabel.ForeColor = Color.White;
                }
                commandsLabel.Add(commandLabel);

            }
            // Puts the key column directly right of the name column inside the scroll panel so
            // each key lines up with its name.
            commandKeysFlowPanel.Left = commandNamesFlowPanel.Width;
            commandNamesFlowPanel.Left = 0;
            commandNamesFlowPanel.Top = commandKeysFlowPanel.Top = 0;
        }

        /// <summary>
        /// Returns Keys as string
        /// </summary>
        /// <param name="k">Keys</param>
        /// <returns>String</returns>
        public string GetAsString(Keys k)
        {
            // No key gives an empty string, which other methods read as "nothing set" (Clear and
            // Save are hidden when the custom field text is empty).
            if (k == Keys.None) return "";
            // Relies on the flags format of Keys: Control|S prints as "S, Control", so the key
            // code comes first and the modifier second, giving "Control+S".
            string[] buffer = k.ToString().Split(',');
            // A single part is a plain key, for example Keys.F5 gives "F5" and Keys.D5 gives "5".
            // With more parts only the first two are joined.
            if (buffer.Length == 1)
                return ModifyNumberString(buffer[0].Trim());
            else
                return buffer[1].Trim() + "+" + ModifyNumberString(buffer[0].Trim());
        }

        /// <summary>
        /// Method for Modify String
        /// </summary>
        /// <param name="s">String parameter</param>
        /// <returns>Method for Modify String</returns>
        string ModifyNumberString(string s)
        {
            // Turns the digit-row key names such as "D7" into "7"; any other name, such as
            // "Delete" or "F7", is returned as is.
            if (s.Length == 2 && s[0] == 'D') return s[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
            return s;
        }

        /// <summary>
        /// Mouse Leave key changes
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void Label_MouseLeave(object sender, EventArgs e)
        {
            // Shared leave handler for tab, key and button labels; it always resets to white,
            // whatever the border was before entry.
            Label label = (Label)sender;
            label.BorderColor = Color.White;
        }

        /// <summary>
        /// Mouse Enter Key change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.BorderColor = Color.DarkOrange;
        }

        /// <summary>
        ///Mouse Leave custom key changes 
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void CustomShortcutLabel_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            // An empty custom field keeps a grey border to show that no custom key is set.
            label.BorderColor = customShortcutLabel.Text == "" ? Color.DarkGray : Color.White;
        }

        /// <summary>
        /// Close Current Form
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void BackPictureBox_Click(object sender, EventArgs e)
        {
            // Recording stops first so no further key press lands in the field after the form is
            // left.
            RecordKeys(false);
            // Reselecting the first tab hides the edit panel, so the form shows that view if it is
            // opened again.
            ModuleLabel_Click(moduleLabels[0], null);
            if (KeyClosed != null) KeyClosed();
            this.Close();
        }

        /// <summary>
        /// Labe for Commands Flow Panel
        /// </summary>
        /// <param name="text">String parameter</param>
        /// <param name="tag">Object parameter</param>
        /// <param name="width">Int parameter</param>
        /// <param name="isKey">Bool parameter</param>
        /// <returns>Labe for Commands Flow Panel</returns>
        private Label CreateCommandLabel(string text, object tag, int width, bool isKey)
        {
            // Builds a row cell for the command grid; isKey decides border, hand cursor and
            // whether a click opens the editor.
            Label label = new Label();
            label.AutoSize = false;
            label.RoundCorners = Corners.All;
            label.BorderStyle = (isKey == true) ? BorderStyle.FixedSingle : BorderStyle.None;
            label.BorderColor = Color.White;
            label.BorderWidth = 1;
            // The leading space is kept in the display text of every cell.
            label.Text = " " + text;
            label.Tag = tag;
            label.Width = width;
            label.Height = 24;
            label.Margin = new Padding(10, 10, 10, 0);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Cursor = (isKey == true) ? Cursors.Hand : Cursors.Default;
            label.Font = new System.Drawing.Font("Open Sans", 12F);
            label.MouseEnter += Label_MouseEnter;
            label.MouseLeave += Label_MouseLeave;
            // Name cells get no click handler, so only the key column opens the edit panel.
            if (isKey) label.Click += CommandLabel_Click;
            return label;
        }

        /// <summary>
        /// Add labels to Module Button Panel.
        /// </summary>
        /// <param name="testtype">TestType parameter</param>
        /// <param name="ModuleName">String parameter</param>
        private void AddModuleLabel(TestType testtype, string ModuleName)
        {
            // Builds a tab button; its Tag holds the TestType and its Text is the caption with a
            // leading space, which LoadModuleKeys strips again for Manual tabs.
            Label moduleLabel = new Label();
            moduleLabel.AutoSize = false;
            moduleLabel.RoundCorners = Corners.All;
            moduleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            moduleLabel.BorderColor = Color.White;
            moduleLabel.BorderWidth = 3;
            moduleLabel.Text = " " + ModuleName;
            moduleLabel.Tag = testtype;
            moduleLabel.Width = 140;
            moduleLabel.Height = 26;
            moduleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            moduleLabel.TextAlign = ContentAlignment.MiddleLeft;
            moduleLabel.Cursor = Cursors.Hand;
            moduleLabel.Font = new System.Drawing.Font("Open Sans", 12F);
            moduleLabel.MouseEnter += Label_MouseEnter;
            moduleLabel.MouseLeave += Label_MouseLeave;
            // Every tab shares ModuleLabel_Click, which finds the clicked tab from the sender.
            moduleLabel.Click += ModuleLabel_Click;
            moduleLabels.Add(moduleLabel);
            modulesFlowPanel.Controls.Add(moduleLabel);
        }

        /// <summary>
        ///On Select Key from grid. 
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void CommandLabel_Click(object sender, EventArgs e)
        {
            // Any recording in progress ends before the selection changes, so a key pressed later
            // is not written to another command's field.
            RecordKeys(false);
            // A null sender is the "clear selection" path used by Cancel and Restore defaults.
            if (sender != null)
            {
                Label commandLabel = (Label)sender;
                ShortcutKey shortcutKey = (ShortcutKey)commandLabel.Tag;
                // Clicking the command that is already selected toggles it off: every row is
                // unhighlighted, customised ones get their orange text back, and the panel closes.
                if (shortcutKey == selectedCommand)
                {
                    foreach (Label cl in commandsLabel)
                    {
                        cl.BackColor = Color.Transparent;
                        ShortcutKey sct = (ShortcutKey)cl.Tag;
                        if (sct.GetUsedShortcutKey != sct.GetDefaultShortcut) cl.ForeColor = Color.Orange;
                    }
                    this.editPanel.Visible = false;
                    selectedCommand = null;
                    return;
                }
                // A new selection: every other row is reset and the clicked one is highlighted,
                // then the edit panel is filled from this command.
                selectedCommand = shortcutKey;
                foreach (Label cl in commandsLabel)
                {
                    if (cl != commandLabel)
                    {
                        cl.BackColor = Color.Transparent;
                        ShortcutKey sct = (ShortcutKey)cl.Tag;
                        if (sct.GetUsedShortcutKey != sct.GetDefaultShortcut) cl.ForeColor = Color.Orange;
                    }
                }
                commandLabel.BackColor = Color.DarkOrange;
                commandLabel.ForeColor = Color.White;
                commandNameLabel.Text = CommandsExstensions.EnumWrapperString(shortcutKey.Key);
                defaultShortcutLabel.Text = GetAsString(shortcutKey.GetDefaultShortcut);
                // The default field has a white border while the default is the active key, and
                // grey when a custom key overrides it.
                defaultShortcutLabel.BorderColor = (shortcutKey.GetDefaultShortcut == shortcutKey.GetUsedShortcutKey) ? Color.White : Color.DarkGray;
                customShortcutLabel.Text = GetAsString(shortcutKey.GetCustomShortcut);
                // The key shown replaces one recorded for an earlier command, so Save never stores
                // that one for this command.
                customShortcutLabel.Tag = shortcutKey.GetCustomShortcut;
                // Empty custom text (no custom key) gives a grey border, matching
                // CustomShortcutLabel_MouseLeave.
                customShortcutLabel.BorderColor = (customShortcutLabel.Text == "") ? Color.DarkGray : Color.White;
                // Clear is shown only when a custom key exists; ShowClear then decides whether it
                // is enabled.
                ShowClear(customShortcutLabel.Text != "");
                messageLabel.Text = "";
                this.editPanel.Visible = true;
            }
            else
            {
                // Clears the selection without picking a new one, resetting every row's colours
                // and hiding the panel.
                foreach (Label cl in commandsLabel)
                {
                    cl.BackColor = Color.Transparent;
                    ShortcutKey sct = (ShortcutKey)cl.Tag;
                    if (sct.GetUsedShortcutKey != sct.GetDefaultShortcut) cl.ForeColor = Color.Orange;
                }
                this.editPanel.Visible = false;
                selectedCommand = null;
            }
        }

        /// <summary>
        /// Cancel editing of the selected key
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void CancelLabel_Click(object sender, EventArgs e)
        {
            // Clears any conflict message, drops the selection and stops recording; nothing is
            // written to the settings.
            messageLabel.Text = "";
            CommandLabel_Click(null, null);
            RecordKeys(false);
        }
        /// <summary>
        /// Start recording the custom shortcut
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void CustomShortcutLabel_Click(object sender, EventArgs e)
        {
            // Turns on recording and highlights the field; the order matters, since ShowSave only
            // shows Save when the field already has text.
            RecordKeys(true);
            ShowClear(true);
            ShowSave(true);
            customShortcutLabel.BorderColor = customShortcutLabel.BackColor = System.Drawing.Color.DarkOrange;
        }

        /// <summary>
        /// Process desired key mapping
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData carries modifiers too, so Ctrl+S arrives as one Keys value and is shown as
            // "Control+S".
            ProcessKey(e.KeyData);
            base.OnKeyDown(e);
        }

        /// <summary>
        /// This function process desired key and assign to  desired command label
        /// </summary>
        /// <param name="keyData">Keys Keydata</param>
        /// <returns>True if the key was recorded</returns>
        public bool ProcessKey(Keys keyData)
        {
            // Returns false while not recording, so a caller knows the key was not taken.
            if (recordKeys == true)
            {
                customShortcutLabel.Text = GetAsString(keyData);
                // The raw Keys value lives in Tag; Save later stores its ToString form, and
                // ShowSave checks this Tag, not the display text.
                customShortcutLabel.Tag = keyData;
                // Each new key re-runs the Save checks, so the conflict message follows the last
                // key pressed.
                ShowSave(true);
                ShowClear(true);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Method for Clear Button Source
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void ClearLabel_Click(object sender, EventArgs e)
        {
            // Clearing sets an empty CustomValue, which the rest of the form treats as "use the
            // default".
            RecordKeys(false);
            ShowClear(false);
            selectedCommand.CustomValue = "";
            messageLabel.Text = "";
            mainlogic.GeneralSettings.CurrentShortCutManager.UpdateShortcut(selectedCommand);
            // Every change is written to the suite settings at once; there is no separate apply
            // step.
            mainlogic.GeneralSettings.SaveSettings(mainlogic.Suite.SuiteSettingsPath);
            // Reload with clearSelection false, so the edit panel stays open and the row stays
            // highlighted.
            LoadModuleKeys((TestType)this.selectedModuleLabel.Tag, this.selectedModuleLabel.Text, false);
            // Refreshes the edit panel from the saved command, which now shows an empty custom
            // field.
            UpdateSidePanel();
        }
        /// <summary>
        /// Method for Save
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void SaveLabel_Click(object sender, EventArgs e)
        {
            // When the recorded key equals the command's default, the custom value is emptied
            // instead of saving the default as a custom key, so the row is not marked orange as
            // customised.
            if (customShortcutLabel.Text != "" && selectedCommand.GetDefaultShortcut == (Keys)customShortcutLabel.Tag)
            {
                selectedCommand.CustomValue = "";
                messageLabel.Text = "";
                mainlogic.GeneralSettings.CurrentShortCutManager.UpdateShortcut(selectedCommand);
                mainlogic.GeneralSettings.SaveSettings(mainlogic.Suite.SuiteSettingsPath);
                LoadModuleKeys((TestType)this.selectedModuleLabel.Tag, this.selectedModuleLabel.Text, false);
                RecordKeys(false);
                UpdateSidePanel();
                return;
            }
            // Stored as the Keys name text, for example "S, Control"; ShowSave compares
            // CustomValue with the same text form to detect an unchanged key.
            selectedCommand.CustomValue = (customShortcutLabel.Text == "") ? "" : ((Keys)customShortcutLabel.Tag).ToString();
            mainlogic.GeneralSettings.CurrentShortCutManager.UpdateShortcut(selectedCommand);
            mainlogic.GeneralSettings.SaveSettings(mainlogic.Suite.SuiteSettingsPath);
            LoadModuleKeys((TestType)this.selectedModuleLabel.Tag, this.selectedModuleLabel.Text, false);
            RecordKeys(false);
            UpdateSidePanel();

        }
        /// <summary>
        /// Captures and Record Keys
        /// </summary>
        /// <param name="k">Bool parameter</param>
        public void RecordKeys(bool k)
        {
            // Turning recording off also resets the field colour and hides Save, because
            // ShowSave(false) hides it either way.
            recordKeys = k;
            customShortcutLabel.BackColor = k ? Color.DarkOrange : Color.Transparent;
            ShowSave(k);
        }
        /// <summary>
        /// Method for show clear
        /// </summary>
        /// <param name="k">Bool parameter</param>
        public void ShowClear(bool k)
        {
            // No custom text means nothing to clear, so the button is hidden whatever k says.
            if (customShortcutLabel.Text == "")
            {
                clearLabel.Visible = false;
                return;
            }
            clearLabel.Visible = k;
            // Clear is enabled when the manager accepts the command's default key for this module.
            bool canClear = (selectedCommand != null && mainlogic.GeneralSettings.CurrentShortCutManager.CheckIfKeyValid((TestType)this.selectedModuleLabel.Tag, selectedCommand.GetDefaultShortcut));
            // It is also enabled for a pending key not yet saved (Tag set while the stored
            // CustomValue is still empty).
            if (customShortcutLabel.Tag != null && selectedCommand.CustomValue == "") canClear = true;
            clearLabel.Enabled = canClear;
        }
        /// <summary>
        /// Method for Show Save
        /// </summary>
        /// <param name="k">Bool parameter</param>
        public void ShowSave(bool k)
        {
            // Save needs a key in the field; an empty field hides the button.
            if (customShortcutLabel.Text == "")
            {
                saveLabel.Visible = false;
                return;
            }
            saveLabel.Visible = k;
            // Save is enabled only when the manager accepts the pending key for this module and it
            // is not the command's default; the checks below only choose the message.
            bool canSave = (customShortcutLabel.Tag != null && mainlogic.GeneralSettings.CurrentShortCutManager.CheckIfKeyValid((TestType)this.selectedModuleLabel.Tag, (Keys)customShortcutLabel.Tag));
            if (selectedCommand != null && customShortcutLabel.Tag != null && (Keys)customShortcutLabel.Tag == selectedCommand.GetDefaultShortcut) canSave = false;
            saveLabel.Enabled = canSave;
            // Messages are tried in a fixed order: a key used across modules, then a restricted
            // key, then the command's own current key (no message), then a clash within this
            // module.
            if (!canSave && customShortcutLabel.Tag != null)
            {
                string keyText = GetAsString((Keys)customShortcutLabel.Tag);
                string moduleName = ((TestType)this.selectedModuleLabel.Tag).ToString();
                if (mainlogic.GeneralSettings.CurrentShortCutManager.CheckIfKeyIsUsed((TestType)this.selectedModuleLabel.Tag, (Keys)customShortcutLabel.Tag))
                {
                    // For a key reported as used, the command name is looked up in the Manual
                    // dictionary and the message names "All Modules" instead of the current
                    // module.
                    string commandName = CommandsExstensions.EnumWrapperString(mainlogic.GeneralSettings.CurrentShortCutManager.GetShortcutDictionaryIds(TestType.Manual)[(Keys)customShortcutLabel.Tag]);
                    // The resource text carries #Key#, #CommandName# and #ModuleName#
                    // placeholders, which are filled in by plain string replacement.
                    messageLabel.Text = ZALNERO.AUD.AUDCommon.Properties.Resources.textShortcut1.Replace("#Key#", keyText).Replace("#CommandName#", commandName).Replace("#ModuleName#", "All Modules");
                    return;
                }
                if (mainlogic.GeneralSettings.CurrentShortCutManager.CheckIfKeyIsRestricted((Keys)customShortcutLabel.Tag))
                {
                    messageLabel.Text = ZALNERO.AUD.AUDCommon.Properties.Resources.textShortcut2.Replace("#Key#", keyText);
                    return;
                }
                // Re-entering the key the command already has is not a conflict, so the message is
                // cleared.
                if (selectedCommand != null && customShortcutLabel.Tag != null && selectedCommand.CustomValue == customShortcutLabel.Tag.ToString()) { messageLabel.Text = ""; return; }
                // A clash inside the current module names the other command and the module, using
                // the TestType enum name as the module name.
                if (mainlogic.GeneralSettings.CurrentShortCutManager.GetShortcutDictionaryIds((TestType)this.selectedModuleLabel.Tag).ContainsKey((Keys)customShortcutLabel.Tag))
                {
                    string commandName = CommandsExstensions.EnumWrapperString(mainlogic.GeneralSettings.CurrentShortCutManager.GetShortcutDictionaryIds((TestType)this.selectedModuleLabel.Tag)[(Keys)customShortcutLabel.Tag]);
                    messageLabel.Text = ZALNERO.AUD.AUDCommon.Properties.Resources.textShortcut1.Replace("#Key#", keyText).Replace("#CommandName#", commandName).Replace("#ModuleName#", moduleName);
                    return;
                }
                messageLabel.Text = "";
                return;
            }
            messageLabel.Text = "";
        }
        /// <summary>
        /// Update Side Panel
        /// </summary>
        public void UpdateSidePanel()
        {
            // Rebuilds the edit panel from selectedCommand after a save or clear, so
            // selectedCommand must be set when this runs.
            commandNameLabel.Text = CommandsExstensions.EnumWrapperString(selectedCommand.Key);
            defaultShortcutLabel.Text = GetAsString(selectedCommand.GetDefaultShortcut);
            // An empty CustomValue shows an empty field no matter what GetCustomShortcut returns,
            // so the "no custom key" state stays consistent with ShowClear and ShowSave.
            customShortcutLabel.Text = (selectedCommand.CustomValue == "") ? "" : GetAsString(selectedCommand.GetCustomShortcut);
            ShowClear(selectedCommand.CustomValue != "");
        }

        /// <summary>
        /// Restoree to default
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void RestoreDefaultsLabel_Click(object sender, EventArgs e)
        {
            // Resets every command in every module, not just the visible tab, and saves at once.
            mainlogic.GeneralSettings.CurrentShortCutManager.RestoreToDefaultShortcuts();
            mainlogic.GeneralSettings.SaveSettings(mainlogic.Suite.SuiteSettingsPath);
            LoadModuleKeys((TestType)this.selectedModuleLabel.Tag, this.selectedModuleLabel.Text, false);
            messageLabel.Text = "";
            // Drops the selection after the reload, since the edit panel would still show the
            // values from before the reset.
            CommandLabel_Click(null, null);
            RecordKeys(false);
        }
        /// <summary>
        /// Export the Keys
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void ExportLabel_Click(object sender, EventArgs e)
        {
            // The chosen folder path gets ".shct" appended, so picking folder X writes the file
            // X.shct next to that folder rather than inside it.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowDialog();
            // A cancelled dialog leaves SelectedPath empty, which fails this check, so nothing is
            // written.
            if (Directory.Exists(dialog.SelectedPath))
            {
                mainlogic.GeneralSettings.CurrentShortCutManager.SaveShortcutsToFile(dialog.SelectedPath + ".shct");
            }
        }
        /// <summary>
        /// Import the Keys
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event arguments</param>
        private void ImportLabel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .shct files are offered, one at a time.
            dialog.Filter = "Audiogram Suite Shortcut File (*.shct)|*.shct";
            dialog.Multiselect = false;
            dialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, so no import or save happens.
            if (File.Exists(dialog.FileName))
            {
                mainlogic.GeneralSettings.CurrentShortCutManager.ImportShortcuts(dialog.FileName);
                mainlogic.GeneralSettings.SaveSettings(mainlogic.Suite.SuiteSettingsPath);
            }
            // The current tab is reloaded in either case, keeping the selection highlight if one
            // exists.
            LoadModuleKeys((TestType)this.selectedModuleLabel.Tag, this.selectedModuleLabel.Text, false);
        }
        /// <summary>
        /// Dispose components.
        /// </summary>
        /// <param name="disposing">True if components are to be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container from the designer part; the controls themselves are
            // released by the base Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
