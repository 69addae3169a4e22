namespace ZenveNoControls
{
	/// <summary>
	/// The control kit's older namespace, which 041's ContentArea.TestSelection.cs and 042's
	/// Report_Editor_App.cs import (using only): nothing of it is called. A type keeps the namespace
	/// in Suite.dll, where the report editor's exe, which compiles Report_Editor_App.cs, finds it.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
