namespace ZenveNoControls
{
	/// <summary>
	/// The control kit's older namespace, which parts 041 and 042 import (using only):
	/// nothing of it is called, this keeps the namespace in being.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
