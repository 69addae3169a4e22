namespace Charts.Rendering.Gdi
{
    /// <summary>
    /// The renderer's message texts, whose resource file is not in the first commit. Each text is
    /// a neutral placeholder: its own name.
    /// </summary>
    internal static class Resource
    {
        internal static string IaWin32
        {
            get { return "IaWin32"; }
        }

        internal static string IaWin32VertexIndexedPositionColoredUnknownPrimitive
        {
            get { return "IaWin32VertexIndexedPositionColoredUnknownPrimitive"; }
        }

        internal static string IaWin32VertexPositionColoredUnknownPrimitive
        {
            get { return "IaWin32VertexPositionColoredUnknownPrimitive"; }
        }

        internal static string Direct3DConvertFailed
        {
            get { return "Direct3DConvertFailed"; }
        }
    }
}
