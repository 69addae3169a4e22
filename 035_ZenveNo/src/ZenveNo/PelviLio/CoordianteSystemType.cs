/*
 * Lists four choices under CoordianteSystemType, with no values given, so the compiler numbers
 * them 0 to 3 in the order written.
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
	public enum CoordianteSystemType
	{
		/// <summary>
		/// Being 0, Simple is what an unset field or default(CoordianteSystemType) holds.
		/// </summary>
		Simple,
		Lines,
		Planes,
		Box
	}
}
