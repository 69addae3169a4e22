/*
 * Shows a title label for a HighfrequencySetup settings object and tracks whether it has changed.
 * The data constructor first chains to the parameterless one to build the controls, then stores
 * the data and runs SetTexts. OnSettingsChanged sets the flag and raises SettingsChangedEvent only
 * when a handler is attached.
 */
using System;
using ZALNERO.AUD.AUDCommon;

#nullable disable
namespace ZALNERO.AUD.SettingsUI;
public class HighfrequencySetup : ParentControl
{
    public event TestSettingsChangedDelegate SettingsChangedEvent;

    private bool changed_;

    private ZALNERO.AUD.SettingsData.HighfrequencySetup data_;

    private System.ComponentModel.IContainer components;

    private ZenveNo.UI.Label titleLabel;

    public override string ToString() => Resource.textHighfrequency;

    public bool DataChanged => this.changed_;

    public HighfrequencySetup()
    {
        this.InitializeComponent();
        this.changed_ = false;
    }

    public HighfrequencySetup(ZALNERO.AUD.SettingsData.HighfrequencySetup setupData) : this()
    {
        this.data_ = setupData;
        this.BackColor = System.Drawing.Color.Transparent;
        this.SetTexts();
        // Cleared after SetTexts so that filling in the fields leaves DataChanged false.
        this.changed_ = false;
    }

    private void OnSettingsChanged()
    {
        this.changed_ = true;
        if (this.SettingsChangedEvent == null)
            return;
        this.SettingsChangedEvent();
    }

    private void SetTexts()
    {
        this.Initialize();
        this.UpdateFirstCharacterFreqFields();
    }

    private void Initialize()
    {
    }
    /// <summary>
    /// Any negative index falls back to the first declared name; index 2 parses the third name. An
    /// index past the name count throws.
    /// </summary>
    private object GetEnumItem(Type enumType, int index) => index <= -1 ? Enum.Parse(enumType, Enum.GetNames(enumType)[0]) : Enum.Parse(enumType, Enum.GetNames(enumType)[index]);

    private void UpdateFirstCharacterFreqFields()
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighfrequencySetup));
        this.titleLabel = new ZenveNo.UI.Label();
        this.SuspendLayout();
        resources.ApplyResources(this.titleLabel, StringTable.ResourceStrings.aQFIXiSpJ7(44786));
        this.titleLabel.Name = StringTable.ResourceStrings.aQFIXiSpJ7(44818);
        this.titleLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
        resources.ApplyResources(this, StringTable.ResourceStrings.aQFIXiSpJ7(44850));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.Controls.Add(this.titleLabel);
        this.Name = StringTable.ResourceStrings.aQFIXiSpJ7(44864);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
