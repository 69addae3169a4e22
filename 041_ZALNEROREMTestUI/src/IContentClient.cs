using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Interface for common client-operations
    /// Each UI implements it's own variation of this interface
    /// Contains mostly application-independent operations
    /// </summary>
    public interface IContentClient
    {
        /// <summary>
        /// Initialize client after instantiation
        /// </summary>
        void Initialize();

        /// <summary>
        /// Set client's docking operator
        /// </summary>
        DockStyle Dock
        {
            // Write-only, so callers cannot read back the docking state through this interface;
            // each implementation decides how the value reaches its control.
            set;
        }

        /// <summary>
        /// Hide client
        /// </summary>
        void Hide();

        /// <summary>
        /// Show client
        /// </summary>
        void Show();

        /// <summary>
        /// Set UI's test time details
        /// </summary>
        TestInformations TestInformationControl
        {
            // Write-only; the implementation receives the test time details and cannot be queried
            // for them through this contract.
            set;
        }

        /// <summary>
        /// Clear the graph
        /// </summary>
        void ResetGraph();

        /// <summary>
        /// Set client age
        /// </summary>
        /// <param name="age">New test age</param>
        void SetClientAge(Age age);

        /// <summary>
        /// Update client type based on user age setting
        /// </summary>
        void UpdateClientTypeFromAge();

        /// <summary>
        /// Set client type
        /// </summary>
        /// <param name="clienttype">Client type</param>
        void SetClientType(ClientType clienttype);

        /// <summary>
        /// Set client's gender
        /// </summary>
        /// <param name="gender">New client gender</param>
        void SetClientGender(Gender gender);


        /// <summary>
        /// Set client's level of experience at using hearing aids
        /// </summary>
        /// <param name="hearingAidExperience">Is the client has experience of using hearing aids</param>
        void SetUserLevel(HearingAidExperience hearingAidExperience);


        /// <summary>
        /// If this play attender has any special focus
        /// </summary>
        /// <returns>True if has special focus</returns>
        bool Focus();

        /// <summary>
        /// In SIA mode changes the smoothing
        /// </summary>
        /// <param name="increase">increases smoothing</param>
        void ChangeSmoothing(bool increase);

        /// <summary>
        /// In SIA mode changes the y-Offset
        /// </summary>
        /// <param name="increase">increases y-Offset</param>
        /// <returns>true on success, false on failure</returns>
        bool OffsetYaxis(bool increase);

        /// <summary>
        /// Set client's name and other client information
        /// </summary>
        string ClientName
        {
            // Write-only, so the name cannot be read back through this interface; assigning
            // replaces the shown client information rather than merging with it.
            set;
        }

        /// <summary>
        /// In SIA mode adds or reduces the input level in steps of 3 dB
        /// </summary>
        /// <param name="increase">increases input-Level</param>
        void SetInputLevel(bool increase);

        /// <summary>
        /// Notifies the play attender that the protocol was changed
        /// </summary>
        void ProtocolChanged();

        /// <summary>
        /// Update label of current curve
        /// </summary>
        void UpdateCurveLabel();

        /// <summary>
        /// Informs the userinterface, that a modal dialog is about to be displayed. TabelMode represents the table in the historic test dialog.
        /// </summary>
        bool TabelMode
        {
            // Set before a modal dialog opens so the UI can adjust while the historic test table
            // is shown; the interface has no getter to check the current mode.
            set;
        }

        /// <summary>
        /// Toggles the appearance of the cursor
        /// </summary>
        bool CursorVisible
        {
            // Write-only toggle; a caller that needs the current cursor state must track it
            // itself.
            set;
        }

        /// <summary>
        /// Changes between simple/extended view-mode
        /// </summary>
        /// <param name="simple">degrades the target-panel if true, otherwise extends it</param>
        void ChangeViewMode(bool simple);

        /// <summary>
        /// Set Target-Settings
        /// </summary>
        TargetSettingsCommon Target
        { set; }

        /// <summary>
        /// Make target editable
        /// </summary>
        /// <param name="edit">true to make the target editable</param>
        void EditTarget(bool edit);

        /// <summary>
        /// toggle appearance of the coordinate system
        /// </summary>
        bool ReversedCoordinateSystem
        {
            // Write-only; the interface gives no way to read which orientation is currently
            // applied.
            set;
        }

        /// <summary>
        /// Update UI after language-options have changed
        /// </summary>
        void UpdateUI();

        /// <summary>
        /// Treats a keypressed-event of an key concerning frequency
        /// </summary>
        /// <param name="key">key that was pressed</param>
        void ChangeFrequency(Keys key);

        /// <summary>
        /// Changes visibility of the UI
        /// </summary>
        bool ModuleVisible
        {
            // Separate from Show and Hide above, and write-only, so the current visibility cannot
            // be queried here.
            set;
        }

        /// <summary>
        /// Dock curve-information
        /// </summary>
        /// <param name="dock">if true, docks otherwise undocks</param>
        void DockedCurveInfo(bool dock);

        /// <summary>
        /// Disable Client options
        /// </summary>
        void Disable();

        /// <summary>
        /// Enable Client options
        /// </summary>
        void Enable();

        /// <summary>
        /// Check whether the client is enabled or not
        /// </summary>
        bool Enabled
        {
            // The only readable property in this interface, reflecting the state last set through
            // Enable or Disable.
            get;
        }
    }
}
