/*
 * Declares three enums, each listing Undefined first, so Undefined is value zero and any
 * unassigned field of these types defaults to it.
 */
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint
{
	public enum Symbols
	{
		Undefined,
		Tone,
		Speech 
	};
	
	public enum TableType
	{
		Undefined,
		WR,
		SRT,
		WR_US,
		SRT_US
	};
	
	public enum SISImode
	{
		Undefined,
		Graph,
		Table,
		WRcurve
	};
}
