/// <summary>
/// Marker type for ToolboxBitmap. It has no namespace, so a bitmap's resource name is looked up
/// exactly as written in the attribute.
/// </summary>
internal class ResFinder
{
}
