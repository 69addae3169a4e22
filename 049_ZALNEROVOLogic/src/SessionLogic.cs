/*
 * Keeps track of which session's test data the VO image logic works on, and tells listeners when
 * that session changes. The shared MainData is fetched once in the constructor, and ActualSession
 * and HistoricalSessions read straight through to it. ResetSession has to run before anything that
 * touches voLogic: it points mainSession at the actual session and builds a new VOLogic over that
 * session's TestDataSet, which also becomes currentTestLogic. SwitchToActualSession keeps that
 * VOLogic and swaps its data set instead, while assigning MainSession only raises
 * MainSessionChangedEvent and leaves voLogic's data as it was.
 */
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Xml.Serialization;


using ZenveNo.XmlTools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;


using ZALNERO.VO.Data;
using ZALNERO.VO.Common;


namespace ZALNERO.VO.Logic
{
    public class SessionLogic
    {
        #region Fields

        private MainData mainData;
        private SessionData mainSession;
        private VOLogic voLogic;
        private TestLogic currentTestLogic;

        #endregion

        #region Constructors

        public SessionLogic()
        {
            mainData = MainData.Instance(false, "");
        }

        #endregion

        #region Public properties

        public SessionData ActualSession
        {
            get { return this.mainData.ActualSession; }
        }

        public IList<SessionData> HistoricalSessions
        {
            get { return this.mainData.HistoricalSessions; }
        }

        public SessionData MainSession
        {
            get
            {
                return this.mainSession;
            }
            set
            {
                // Null and the instance that is already current are both ignored, so assigning the
                // same session again raises no event.
                if (value != null && this.mainSession != value)
                {
                    this.setNewMainSession(value);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null for any type other than VOimages, and also for VOimages before ResetSession
        /// has created voLogic.
        /// </summary>
        public TestLogic GetTestLogic(TestType type)
        {
            switch (type)
            {
                case TestType.VOimages: return this.voLogic;
                default: return null;
            }
        }


        internal void ResetSession()
        {
            this.mainSession = this.mainData.ActualSession;
            // This creates a fresh VOLogic, so any handlers attached to the previous instance's
            // TestSetChangedEvent stay on the old object.
            this.setLogic();
        }

        /// <summary>
        /// Raises the change event again for the current mainSession without changing anything, so
        /// listeners can refresh.
        /// </summary>
        public void ForceSessionUpdate()
        {
            if (this.MainSessionChangedEvent != null)
            {
                this.MainSessionChangedEvent(this.mainSession);
            }
        }

        #endregion


        #region Public methods
        public TestDataSet GetTestDataSet()
        {
            return this.MainSession.TestDataSet;
        }

        #endregion

        #region Communication with VOLogic

        public TestLogic CurrentTestLogic
        {
            get { return this.currentTestLogic; }
        }

        public void StopTest()
        {
        }

        #endregion

        #region Private methods

        internal void SwitchToActualSession()
        {
            this.mainSession = this.mainData.ActualSession;

            // This needs voLogic from an earlier ResetSession. The data set is swapped before the
            // event is raised, so handlers already see the VO logic working on the new data.
            this.voLogic.ChangeDataSet(this.mainSession.TestDataSet);

            if (this.MainSessionChangedEvent != null)
            {
                this.MainSessionChangedEvent(this.mainSession);
            }
        }

        private void setLogic()
        {
            this.voLogic = new VOLogic(this.mainSession.TestDataSet);

            this.currentTestLogic = this.voLogic;
        }

        private void setNewMainSession(SessionData o)
        {
            if (o == null)
            {
                return;
            }

            this.mainSession = o;

            if (this.MainSessionChangedEvent != null)
            {
                this.MainSessionChangedEvent(o);
            }
        }

        #endregion

        #region Events

        public event MainSessionChangedDelegate MainSessionChangedEvent;
        public event NewTestSelectedDelegate NewTestSelected;

        #endregion

        #region Requests

        /// <summary>
        /// Request if the user is allowed to capture images
        /// </summary>
        public bool AllowedToCapture()
        {
            // The limit applies only on the ia_pro_q database while capturing still images. Any
            // other combination, or an ear side that is neither Left nor Right, allows capture.
            if (MainLogic.Instance.SuiteLogic.Database.DatabaseType == DatabaseType.ia_pro_q && MainLogic.Instance.SessionLogic.voLogic.CaptureType == CaptureType.Image)
            {
                if (MainLogic.Instance.CurrentEarSide == EarSide.Left)
                {
                    // The counts come from ActualSession, not MainSession. With 14 stored left
                    // images this returns true, and with 15 it returns false.
                    return this.ActualSession.TestDataSet.ImageDataLeft.Count < 15;
                }
                else if (MainLogic.Instance.CurrentEarSide == EarSide.Right)
                {
                    return this.ActualSession.TestDataSet.ImageDataRight.Count < 15;
                }
            }

            return true;
        }
        #endregion
    }
}
