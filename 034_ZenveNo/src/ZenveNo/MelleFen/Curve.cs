using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.Logic.ExtensionMethods;
using Graphics2;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Base class for all curves.
    /// </summary>
    public abstract class Curve : GuiElement
    {
        #region internal members
        
        /// <summary>
        /// List of the data points.
        /// </summary>
        internal IList<XYPoint> dataList;

        /// <summary>
        /// Type of the curve.
        /// </summary>
        readonly CurveType curveType;

        #endregion

        /// <summary>
        /// When overridden in derived class removes the markers of this curve from the parent chart.
        /// </summary>
        internal virtual void RemoveMarkers()
        {
        }

        #region CoordinateSystem

        /// <summary>
        /// Gets or sets the <see cref="CoordinateSystem"/> for this curve.
        /// </summary>
        public virtual CoordinateSystem CoordinateSystem
        {
            get
            {
                return coordinateSystem;
            }
            set
            {
                coordinateSystem = value;
            }
        }

        #endregion

        #region DataList

        /// <summary>
        /// Gets or sets the DataList of the curve.
        /// </summary>
        public IList<XYPoint> DataList
        {
            get 
            {
                // Lazy creation is locked; the returned list itself is not synchronized.
                lock (this)
                {
                    if (dataList == null)
                    {
                        dataList = new List<XYPoint>(256);
                    }   
                }
                // Reading the list marks the curve for redraw because the caller may change it
                // through the returned reference.
                uiChanged = true;
                return dataList;
            } 
            set
            {
                lock (this)
                {
                    // A null assignment is stored as it is; the next get replaces it with an empty
                    // list.
                    dataList = value;
                    // Called inside the lock, so parent.UpdateUi runs while this curve is locked.
                    DataChanged();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tells the chart that the curve data have been modified.
        /// </summary>
        public void DataChanged()
        {
            
            uiChanged = true;
            // Throws after disposal, because DoDispose sets parent to null.
            parent.UpdateUi();
        }

        #endregion

        #region Color

        #region Properties

        /// <summary>
        /// Gets the type of the curve.
        /// </summary>
        public CurveType CurveType
        {
            get { return curveType; }
        }

        /// <summary>
        /// Returns the parent chart.
        /// </summary>
        public Chart Parent
        {
            get { return parent; }
        }

        public virtual Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                // Only the flag is set; the redraw waits for the chart's next update pass.
                uiChanged = true;
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// The list is released after the base has disposed resources and unregistered the element.
        /// </summary>
        protected override void DoDispose()
        {
            base.DoDispose();
            dataList = null;
        }
        // The HIT curve views hold their line curves as Curve; these reach the line curve's members.
        public CurveTextMarker CurveTextMarker { get { return ((LineCurve)this).CurveTextMarker; } }
        public float LineWidth { get { return ((LineCurve)this).LineWidth; } set { ((LineCurve)this).LineWidth = value; } }
        public LineStyle LineStyle { get { return ((LineCurve)this).LineStyle; } set { ((LineCurve)this).LineStyle = value; } }
        public bool TextMarkerVisible { get { return ((LineCurve)this).TextMarkerVisible; } set { ((LineCurve)this).TextMarkerVisible = value; } }

        #region internal functions

        internal Curve(Chart parent, CurveType curveType)
            : base(parent)
        {
            this.curveType = curveType;
        }


        #endregion
    }
}
