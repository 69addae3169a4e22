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
using Utility;
using System.Windows.Controls.DataVisualization.Charting;


namespace Options
{
	/// <summary>
	/// Members must be distinct powers of two so combined values stay distinguishable.
	/// </summary>
	[Flags]
	internal enum AxisChangeKind
	{
		/// <summary>
		/// Zero means no change and is the value of an unset field.
		/// </summary>
		None = 0
	}
}
