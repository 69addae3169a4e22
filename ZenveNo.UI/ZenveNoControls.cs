namespace ZenveNoControls
{
	/// <summary>
	/// The control kit's older namespace, which parts 006, 041 and 042 still import (using only):
	/// nothing of it is called, this keeps the namespace in being.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
