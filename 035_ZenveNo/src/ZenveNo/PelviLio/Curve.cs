/*
 * Abstract contract for a curve shown in a 3D chart, exposing a visual, visibility, chart
 * attachment, position updates and a change event.
 */
using System.Windows;


using System.Windows.Media.Media3D;

using System.Windows.Controls;
using Options;







namespace ZenveNo.PelviLio

{
  public abstract class Curve

  {

    internal abstract event ChangedHandler TriggerUpdate;



    public abstract bool Visible { get; set; }



    #region Methods

    internal abstract ModelVisual3D GetVisual();

    /// <summary>
    /// Subclasses build their geometry from the three axes passed in.
    /// </summary>
    internal abstract void BuildGeometry(Axis xAxis, Axis yAxis, Axis zAxis);

    internal abstract void AttachToChart(Chart3D chart);

    internal abstract void UpdatePositions();

    #endregion Methods
  }

}
