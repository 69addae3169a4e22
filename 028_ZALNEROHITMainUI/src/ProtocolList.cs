/*
 * A combo box that lists the visible protocols held by the shared MainLogic instance and keeps its
 * selection in step with the current protocol. PopulateList must run first: it binds to the
 * singleton, subscribes to the protocol and session events, and fills the list. Later events
 * rebuild the list, and most handlers re-post themselves to the UI thread with BeginInvoke. When
 * the user commits a different choice, the code may ask whether to save session data. It then
 * deletes a temporary protocol if one is current, makes the choice the current protocol and
 * deletes the backup file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using ZenveNo.UI;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.MainUI
{
  public class ProtocolList : ZenveNo.UI.ComboBox
  {
    /// <summary>
    /// Stays null until PopulateList runs, and the other members use it without checking, so
    /// PopulateList must come first.
    /// </summary>
    private MainLogic.MainLogic m_MainLogic;
    /// <summary>
    /// While true, the box stays disabled whatever session is selected.
    /// </summary>
    private bool m_Overlay;
    /// <summary>
    /// Last protocol shown while a non-temporary protocol was current; SelectPreviousProtocol and
    /// SetNewProtocolOnSaving fall back to it.
    /// </summary>
    private ProtocolSetup m_LastSelectedProtocol;

    public ProtocolList()
      : base()
    {

    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    public void PopulateList()
    {
      // The null check means the handlers are attached only once, so repeated calls just refill
      // the list.
      if (m_MainLogic == null)
      {
        m_MainLogic = MainLogic.MainLogic.Instance;
        m_MainLogic.NewProtocolSelectedEvent += new MainLogic.NewProtocolSelectedDelegate(m_MainLogic_NewProtocolSelectedEvent);
        m_MainLogic.SessionLogic.SelectedSessionChangedEvent += new SelectedSessionChangedDelegate(SessionLogic_SelectedSessionChangedEvent);
        m_MainLogic.SessionLogic.TestRunningStateEvent += new MainLogic.TestRunningStateChangedDelagate(SessionLogic_TestRunningState);
        m_MainLogic.ProtocolChangedEvent += new MainLogic.ProtocolChangedDelegate(WrapUp);
        m_MainLogic.ProtocolDeletedEvent += new MainLogic.ProtocolDeletedDelegate(m_MainLogic_ProtocolDeletedEvent); 
        // Seeds the fallback so SelectPreviousProtocol has a target before any selection event
        // arrives.
        m_LastSelectedProtocol = m_MainLogic.CurrentProtocol;
      }
      FillProtocolList();
    }

    /// <summary>
    /// Handler for ProtocolChangedEvent; if raised off the UI thread it re-posts itself and
    /// rebuilds the list there.
    /// </summary>
    void WrapUp()
    {
      if (this.InvokeRequired)
      {
        BeginInvoke(new MainLogic.ProtocolChangedDelegate(WrapUp));
        return;
      }
      FillProtocolList();
    }

    /// <summary>
    /// Unlike the other handlers, this one refills the list on whichever thread raised the
    /// deletion.
    /// </summary>
    void m_MainLogic_ProtocolDeletedEvent()
    {
      FillProtocolList();
    }

    /// <summary>
    /// Rebuilds from scratch: only protocols with Visible set are added, in MainLogic's order. A
    /// null list leaves the box empty. The current protocol is selected if there is one, otherwise
    /// the first item; for example, three protocols with the second hidden and none current give
    /// two items with index 0 selected.
    /// </summary>
    void FillProtocolList()
    {
      if (this.Items.Count > 0)
      {
        this.Items.Clear();
      }
      List<ProtocolSetup> Protocols = m_MainLogic.Protocols;

      if (Protocols == null)
      {
        return;
      }

      foreach (ProtocolSetup Protocol in Protocols)
      {
        if (Protocol.Visible)
        {
          this.Items.Add(Protocol);
        }
      }

      //Das ausgewählte Protokoll setzen.
      if (m_MainLogic != null &&
          m_MainLogic.CurrentProtocol != null)
      {
        base.SelectedItem = m_MainLogic.CurrentProtocol;
      }
      else
      {
        if (0 < this.Items.Count)
        {
          SelectedIndex = 0;
        }
      }
    }

    /// <summary>
    /// When the current protocol is not temporary, the item still shown is kept as the fallback.
    /// Its Guid is stored as last active only when it differs from GeneralSettings.
    /// </summary>
    void m_MainLogic_NewProtocolSelectedEvent(ProtocolSetup Protocol)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new MainLogic.NewProtocolSelectedDelegate(m_MainLogic_NewProtocolSelectedEvent), new object[] { Protocol });
        return;
      }

      if (!m_MainLogic.CurrentProtocol.TemporaryMode)//temporär ausgewählte Protokolle werden nicht gespeichert
      {
        m_LastSelectedProtocol = (ProtocolSetup)base.SelectedItem;

        if (m_MainLogic.CurrentProtocol.Guid != m_MainLogic.GeneralSettings.LastActiveProtocol)
        {
          m_MainLogic.SetLastActiveProtocol(m_MainLogic.CurrentProtocol.Guid);
        }
      }

      base.SelectedItem = Protocol;
    }

    /// <summary>
    /// Jedes Mal, NACHDEM eine andere Session selektiert wurde, egal, von wo aus.
    /// </summary>
    void SessionLogic_SelectedSessionChangedEvent(ProtocolSetup CurrentProtocolSetup, SessionData SelectedSession)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new SelectedSessionChangedDelegate(SessionLogic_SelectedSessionChangedEvent), new object[] { CurrentProtocolSetup, SelectedSession });
        return;
      }
      
      //IsActualSession ist entweder:
      //a) Eine reale Session, ein Label kann aber "frei sein", dann ist auch die Session "frei"
      //   und befindet sich NICHT in der Liste der realen Sessions
      //   UND: GetSessionByIndex liefert nie freie Sessions zurück.
      //b) Oder ein "Dummy", also steht die GUI auf "NEUE Messung" ""Session.Label.ID = 0" und "m_NewIndex"
      if (SelectedSession.IsActualSession)
      {
        // An actual session gets a fresh list showing its own protocol and is enabled unless
        // Overlay is set.
        Items.Clear();
        FillProtocolList(); 
        base.SelectedItem = CurrentProtocolSetup;

        if (!m_Overlay)
        {
          Enabled = true;
        }

      }
      else
      {
        // Any other session still refills the list but disables the box, so the protocol cannot be
        // changed.
        Items.Clear();
        FillProtocolList();
        Enabled = false;
      }
    }

    /// <summary>
    /// Wird beim Starten und Beenden Hörtests aufgerufen.
    /// </summary>
    void SessionLogic_TestRunningState(TestRunningState State)
    {
    }

    /// <summary>
    /// Setting false re-enables the box only when the selected session is actual, and it reads
    /// m_MainLogic, so PopulateList must have run.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Overlay
    {
      get
      {
        return m_Overlay;
      }
      set
      {
        m_Overlay = value;

        //Wenn die für die Messung spezifische Liste verwendet wird, so soll der User nicht
        //das Protokoll wechseln können.
        if (value)
        {
          Enabled = false;
        }
        else
        {
          if (m_MainLogic.SessionLogic.SelectedSession.IsActualSession)
          {
            Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Das zwichenzeitlich erstellte temporäre Protokoll solange ein Test durchgeführt wird, wird mittels
    /// m_LastSelectedProtocol gesichert, damit nach erfolgreichem BackUp der selektierte Wert wieder
    /// in der ComboBox vorhanden ist.
    /// </summary>
    public void SelectPreviousProtocol()
    {
      // Does nothing when no fallback has been recorded.
      if (m_LastSelectedProtocol != null)
      {
        m_MainLogic.CurrentProtocol = m_LastSelectedProtocol;
      }
    }

    #region Toolstrip-Patch

    /// <summary>
    /// Runs only on a user commit. With no current protocol nothing happens. An actual session
    /// holding data (HasData with EarSide.Unknown) prompts Yes/No/Cancel. Yes and No, and the
    /// no-data path, all end by removing a temporary protocol, applying the pick and deleting the
    /// backup file.
    /// </summary>
    protected override void OnSelectionChangeCommitted(EventArgs e)
    {
      base.OnSelectionChangeCommitted(e);

      if (m_MainLogic.CurrentProtocol == null)
      {
        return;
      }

      if (m_MainLogic.SessionLogic.SelectedSession.IsActualSession &&
          m_MainLogic.SessionLogic.HasData(EarSide.Unknown))
      {
        DialogResult result = DialogResult.Yes;

        result = ZenveNo.UI.MessageBox.Show(Properties.ResourceStrings.textSaveBeforeProtocolChange,
          Properties.ResourceStrings.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
          //Die Session wird gespeichert.
          ProtocolSetup SelectedProtocol = (ProtocolSetup)base.SelectedItem;
          m_MainLogic.SaveSession(m_MainLogic.SessionLogic.SelectedSession);

          m_MainLogic.SessionLogic.InitializeSessions();
          base.SelectedItem = SelectedProtocol;

          if (m_MainLogic.CurrentProtocol.TemporaryMode == true)
          {
            // FillProtocolList reselects MainLogic's current protocol, so the user's pick is held
            // across the rebuild and restored.
            ProtocolSetup PreviouslySelectedProtocol = (ProtocolSetup)base.SelectedItem;
            
            m_MainLogic.DeleteTemporaryProtocol();
            FillProtocolList();
            
            base.SelectedItem = PreviouslySelectedProtocol;
          }

          SetNewProtocolOnSaving();
          
          m_MainLogic.DeleteBackUpFile();
          return;
        }
        else if (result == DialogResult.Cancel)
        {
          // Cancel only puts the display back on the current protocol; nothing is saved or
          // deleted.
          base.SelectedItem = m_MainLogic.CurrentProtocol;
          return;
        }
        else
        { 
          // No skips saving but otherwise follows the same clean-up as Yes.
          if (m_MainLogic.CurrentProtocol.TemporaryMode == true)
          {
            
            ProtocolSetup PreviouslySelectedProtocol = (ProtocolSetup)base.SelectedItem;
            m_MainLogic.DeleteTemporaryProtocol();
            FillProtocolList();
            base.SelectedItem = PreviouslySelectedProtocol;
          }

          SetNewProtocolOnSaving();
          m_MainLogic.DeleteBackUpFile();
          return;
        }
      }
      else
      {
        // Without session data there is no prompt, and the same clean-up runs directly.
        if (m_MainLogic.CurrentProtocol.TemporaryMode == true)
        {
          ProtocolSetup PreviouslySelectedProtocol = (ProtocolSetup)base.SelectedItem;
          
          m_MainLogic.DeleteTemporaryProtocol();
          FillProtocolList();
          
          base.SelectedItem = PreviouslySelectedProtocol;
        }

        SetNewProtocolOnSaving();

        m_MainLogic.DeleteBackUpFile();
      }
    }

    /// <summary>
    /// Picks the new current protocol in order: the box's selection, then the fallback if its name
    /// still exists, then the first item. With an empty list the current protocol is left
    /// unchanged. For example, a null selection with fallback "X" still present makes X current.
    /// </summary>
    private void SetNewProtocolOnSaving()
    {
      if ((ProtocolSetup)base.SelectedItem != null)
      {
        m_MainLogic.CurrentProtocol = (ProtocolSetup)base.SelectedItem;
      }
      else if (m_LastSelectedProtocol != null &&
               m_MainLogic.ProtocolNameExist(m_LastSelectedProtocol.ProtocolName) == true)
      {
        m_MainLogic.CurrentProtocol = m_LastSelectedProtocol;
      }
      else
      {
        if (0 < this.Items.Count)
        {
          m_MainLogic.CurrentProtocol = (ProtocolSetup)this.Items[0];
        }
      }
    }
    #endregion
  }
}
