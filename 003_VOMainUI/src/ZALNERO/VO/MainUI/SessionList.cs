using System;
using ZenveNo.UI;
using ZALNERO.VO.Data;

namespace ZALNERO.VO.MainUI
{
    /// <summary>
    /// Combo box listing the actual session and the historical sessions.
    /// </summary>
    public class SessionList : ComboBox
    {
        private ZALNERO.VO.Logic.MainLogic _main;
        //Flags need for special cases
        private bool _isPopUpOpen;
        private bool _isPopUpClosing;

        //***********************************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        public SessionList()
        {
            // Subscribe to Hover Index Changed
            this.HoverItemChanged += new ZenveNo.UI.ComboBox.IndexChangedEventHandler(this.ComboBox_HoverItemChanged);

            _main = Logic.MainLogic.Instance;
        }
        //***********************************************************************
        #region default functions
        /// <summary>
        /// Occurs when the <see cref="P:System.Windows.Forms.ComboBox.SelectedIndex"></see> property value has changed.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        /// <filterpriority>1</filterpriority>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            SessionData currentData = (SessionData)this.SelectedItem;
            // Only historical sessions that are not yet loaded are loaded here; the actual session
            // is never loaded, and loaded sessions are reused as they are.
            if (currentData != null && !currentData.DataInitialized && !currentData.IsActualSession)
            {
                currentData.Load();
            }
            if (currentData != null)
            {
                _main.SessionLogic.MainSession = currentData;
            }
        }

        /// <summary>
        /// Occurs when the selection portion of a combo box has been closed.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        /// <filterpriority>1</filterpriority>
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);

            SessionData currentData = (SessionData)this.SelectedItem;
            // Repeats the selection-change handling, because closing the drop-down on the item
            // already selected raises no index change but should still activate it.
            if (currentData != null && !currentData.DataInitialized && !currentData.IsActualSession)
            {
                currentData.Load();
            }
            if (currentData != null)
            {
                _main.SessionLogic.MainSession = currentData;
            }            
            
            // Hands focus back to the parent so the combo box does not keep it after a choice.
            if (Parent != null) Parent.Focus();
        }
        #endregion
        //***********************************************************************
        /// <summary>
        /// Populates list with existing sessions.
        /// </summary>
        public void PopulateList()
        {
            PopulateList_();
        }

        /// <summary>
        /// Goes to the actual session.
        /// </summary>
        public void GotoActualSession()
        {
            // Index 0 holds the actual session when one exists, since PopulateList_ adds it first.
            this.SelectedIndex = 0;
        }

        //***********************************************************************
        /// <summary>
        /// Gotoes the date time.
        /// </summary>
        /// <param name="createDateTime">The create date time.</param>
        public bool GotoDateTime(DateTime createDateTime)
        {
            bool dateFound = false;
            if (_main.SessionLogic.HistoricalSessions != null)
            {
                // Searching from the end means that when several sessions share a creation time,
                // the one with the highest index is chosen. Matching is exact DateTime equality.
                for (int item = Items.Count - 1; item >= 0; item--)
                {
                    SessionData session = (SessionData)Items[item];
                    if(session.CreateDateTime == createDateTime)
                    {
                        // This raises OnSelectedIndexChanged, which loads and activates the
                        // session.
                        this.SelectedIndex = item;
                        dateFound = true;
                        break;
                    }
                }
            }
            Parent.Focus();
            // False when there are no historical sessions or no exact match; the selection is then
            // left unchanged.
            return dateFound;
        }

        //***********************************************************************
        #region Private Methods
        //***********************************************************************
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SessionList
            //
            this.ResumeLayout(false);
        }

        private void ComboBox_HoverItemChanged(int index)
        {
        }

        //***********************************************************************
        /// <summary>
        /// Populates list with existing sessions.
        /// </summary>
        private void PopulateList_()
        {
            if (this.Items.Count > 0)
            {
                this.Items.Clear();
            }
            if(_main.SessionLogic.ActualSession != null)
            {
                // The actual session goes first so that index 0 refers to it, which
                // GotoActualSession relies on.
                this.Items.Add(_main.SessionLogic.ActualSession);
            }
            if (_main.SessionLogic.HistoricalSessions != null)
            {
                foreach (SessionData session in _main.SessionLogic.HistoricalSessions)
                {
                    this.Items.Add(session);
                }
            }
            // Selecting the first entry loads and activates it through OnSelectedIndexChanged.
            if (this.Items.Count > 0) SelectedIndex = 0;
        }
        //***********************************************************************
        #endregion
        internal void ResetState()
        {
        }
    }
}
