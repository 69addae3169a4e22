/*
 * Abstract base for a test's logic: it holds the TestDataSet the test works on and a running state
 * that starts as NotAvailable, and it supplies permissive default lifecycle hooks that subclasses
 * override. Data changes are announced through TestSetChangedEvent, which ChangeDataSet raises and
 * which subclasses raise by calling NotifyTestsetChanged after they modify the data set.
 */
using System;
using System.Drawing.Imaging;

using ZALNERO.VO.Data;
using ZALNERO.VO.Common;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Logic
{
    public abstract class TestLogic
    {
        #region Public and protected abstract properties

        public abstract TestType TestType { get; }

        public abstract Boolean HasValidLicense { get; }

        #endregion

        #region virtual Methods

        public virtual void Activate() { }

        /// <summary>
        /// By default deactivation is always allowed and Start reports success.
        /// </summary>
        public virtual bool RequestDeactivate() { return true; }

        public virtual bool Start() { return true; }

        public virtual void Stop() { }

        #endregion

        #region virtual Methods
        /// <summary>
        /// The base export fails by default, and subclasses that can export override it.
        /// </summary>
        public virtual bool ExportImageToFile(String pathAndFile) { return false; } 
        #endregion

        #region Selección
        /// <summary>
        /// Indica si la imagen del TestLogic está seleccionada.
        /// </summary>
        public virtual bool IsImageSelected() { return false; }
        #endregion

        #region Constructors

        public TestLogic()
        {
            this.runningState = TestRunningState.NotAvailable;
        }

        /// <summary>
        /// The data set is stored as given, with no null check.
        /// </summary>
        public TestLogic(TestDataSet dataset)
        {
            this.runningState = TestRunningState.NotAvailable;
            this.testDataset = dataset;
        }

        #endregion

        #region Communication with SesionLogic

        public event TestSetChangedDelegate TestSetChangedEvent;

        protected TestRunningState runningState;

        public virtual TestRunningState RunningState
        {
            get { return this.runningState; }
            set { this.runningState = value; }
        }

        protected void NotifyTestsetChanged()
        {
            // When there are no subscribers, nothing happens.
            if (this.TestSetChangedEvent != null) { this.TestSetChangedEvent(); }
        }

        public void ChangeDataSet(TestDataSet dataset)
        {
            this.testDataset = dataset;
            this.NotifyTestsetChanged();
        }

        #endregion

        #region Fields

        protected TestDataSet testDataset;

        #endregion
    }
}
