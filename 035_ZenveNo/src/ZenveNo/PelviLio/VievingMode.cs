/*
 * Lists four choices under VievingMode, numbered 0 to 3 in the order written, since none is given
 * an explicit value.
 */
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
using System.Windows.Controls.DataVisualization.Charting;


namespace ZenveNo.PelviLio
{
	public enum VievingMode
	{
		/// <summary>
		/// Being 0, LookingDown is what any unset VievingMode field or default(VievingMode) holds.
		/// </summary>
		LookingDown,
		SingleX,
		SingleY,
		SingleZ
	}
}
