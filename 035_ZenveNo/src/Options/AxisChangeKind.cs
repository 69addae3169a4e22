using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using ZenveNo.PelviLio;
using Microsoft.Win32;
using Options;
using System.Windows.Controls.DataVisualization.Charting;


namespace Options
{
	/// <summary>
	/// The Redo members are the stages Chart3D.ApplyRefresh runs; they must be distinct powers of
	/// two so combined values stay distinguishable. The other members are what axes and curves
	/// report, each standing for the stage its change needs.
	/// </summary>
	[Flags]
	internal enum AxisChangeKind
	{
		/// <summary>
		/// Zero means no change and is the value of an unset field.
		/// </summary>
		None = 0,
		RedoData = 1,
		RedoGridlines = 2,
		RedoScaling = 4,
		RedoView = 8,
		/// <summary>
		/// A curve's data or grid indexes changed: its geometry is built again. So too when a
		/// surface line is shown or hidden, as hiding empties the point list it shares.
		/// </summary>
		Data = RedoData,
		DataChanged = RedoData,
		Patch = RedoData,
		VisibilityChanged = RedoData,
		/// <summary>
		/// An axis range, scale kind, labels or grid changed: geometry, frame and labels are drawn again.
		/// </summary>
		Scale = RedoGridlines,
		Labels = RedoGridlines,
		/// <summary>
		/// A curve was shown or hidden: only its positions are set again.
		/// </summary>
		Visibility = RedoView,
		Update = RedoView
	}
}
