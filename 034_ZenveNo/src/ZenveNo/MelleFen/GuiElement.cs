using System;
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.Logic.Tools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.Logic.ExtensionMethods;
using Graphics2;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Base class for all GUI elements that can be added to a chart, like markers, legends, etc.
    /// </summary>
    public abstract class GuiElement : IDisposable
    {
        /// <summary>
        /// If this value is set to true, the gui element is not drawn.
        /// </summary>
        protected bool hidden;
        /// <summary>
        /// Owned resources that DoDispose disposes together; entries are added via AddDisposable or
        /// CreateNewDisposable.
        /// </summary>
        List<IDisposable> disposables;
		private readonly int autoDisposeId;
        /// <summary>
        /// Guards Dispose so DoDispose runs at most once even when Dispose is called repeatedly.
        /// </summary>
        private bool didDispose = false;
        #region CurveCoordsRect

        /// <summary>
        /// Curve rectangle with its dimensions converted in screen coordinates.
        /// </summary>
        protected internal Rectangle coordRect;
        #endregion

        #region protected members

        /// <summary>
        /// Reference to the parent chart.
        /// </summary>
        protected internal Chart parent;

        /// <summary>
        /// All interal calculations are done inside this coordinate system, the 
        /// parent chart rectangle has the same size as the coordinate system.
        /// </summary>
        protected internal CoordinateSystem coordinateSystem;

        /// <summary>
        /// Color
        /// </summary>
        protected internal Color color;

        /// <summary>
        /// Flag that indicates that the user interface have to redrawn.
        /// </summary>
        protected internal bool uiChanged;
        

        #endregion

        /// <summary> 
        /// Draws user interface of this gui element
        /// </summary>
        internal abstract void UpdateUi(DrawingStrategy drawingStrategy);

        /// <summary> 
        /// Draws the GUI element
        /// </summary>
        internal abstract void Render(DrawingStrategy drawingStrategy);

        #region internal constructor

        /// <summary>
        /// The element registers with AutoDispose and gets an id, which DoDispose later uses to
        /// unregister it.
        /// </summary>
        internal GuiElement(Chart parent)
        {
            color = Color.Black;
            this.disposables = new List<IDisposable>(); 
            uiChanged = true;
			this.autoDisposeId = AutoDispose.Add(this);
            this.parent = parent;
            // Virtual call from the base constructor: overrides run before derived constructors
            // have set their own fields.
            UpdateParent(parent);
        }
        #endregion
		#region internal functions

        internal virtual void CheckUpdateUi(DrawingStrategy drawingStrategy)
        {
            Rectangle newCoords = drawingStrategy.CoordinateRectangle;
            // The UI is rebuilt when the screen rectangle has moved or resized, or when a change
            // was flagged.
            if (this.coordRect != newCoords || uiChanged)
            {
                this.coordRect = newCoords;
                UpdateUi(drawingStrategy);
            }
            // Cleared on both paths, so a flag set during UpdateUi is also dropped.
            uiChanged = false;
        }

        #endregion

        #region IDisposable Members

        public bool Hidden
        {
            get
            {
                return hidden;
            }
            set
            {
                hidden = value;
            }
        }

        /// <summary>
        /// Gets the parent chart.
        /// </summary>
        public Chart Parent
        {
            get
            {
                return parent;
            }
        }

        /// <summary>
        /// Only sets the flag; passing false never clears a pending redraw.
        /// </summary>
        internal void SetUiChanged(bool value)
        {
            if (value)
            {
                uiChanged = true;
            }
        }

        /// <summary>
        /// Called by a guichart of its drawing strategy changes or is set.
        /// </summary>
        internal virtual void DrawingStrategyUpdated()
        {
            
        }

        /// <summary>
        /// Overrides that create device resources should call this so the next CheckUpdateUi
        /// rebuilds.
        /// </summary>
        internal virtual void UpdateParent(Chart parent)
        {
            uiChanged = true;
        }

        /// <summary>
        /// Disposes (frees memory of) all dispoable objects created by this gui element.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes this gui element once; further calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag is set only after DoDispose returns, so an exception inside it lets a later
            // Dispose retry.
            if (didDispose) return;
            DoDispose();
            didDispose = true;
        }

        /// <summary>
        /// Calls the Dispose function of all created disposable objects and removes reference to parent chart.
        /// </summary>
        protected virtual void DoDispose()
        {
			// Unregisters first so AutoDispose no longer holds this element.
			ZenveNo.Logic.Tools.AutoDispose.Remove(this.autoDisposeId);

            foreach (IDisposable item in disposables)
            {
                if (item != null)
                    item.Dispose();
            }
            // Cleared so that items already disposed are not disposed again.
            disposables.Clear();

            parent = null;
        }

        /// <summary>
        /// Calls the dispose function of the object belonging to the current member and inserts the 
        /// newObject into this member. The new object is also added to the disposable object reference list.
        /// </summary>
        protected void CreateNewDisposable<T>(T newObject, ref T member) where T : IDisposable
        {
            // The old member is disposed even when it is the same object as newObject, which then
            // ends up in the list already disposed.
            if (member != null)
            {
                disposables.Remove(member);
                member.Dispose();
            }
            if (newObject != null)
                disposables.Add(newObject);
            member = newObject;
        }

        /// <summary>
        /// Null is ignored. Duplicates are not checked, so adding an object twice gives two list
        /// entries.
        /// </summary>
        protected void AddDisposable(IDisposable newObject)
        {
            if (newObject != null)
                disposables.Add(newObject);
        }

        /// <summary>
        /// Disposes the object even when it was not in the list.
        /// </summary>
        protected void RemoveDisposable(IDisposable oldObject)
        {
            if (oldObject != null)
            {
                disposables.Remove(oldObject);
                oldObject.Dispose();
            }
        }
        #endregion
    }
}
