// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.RenderStateManager (a device's render
// states): the states part 034 reads and sets, kept as plain values.
namespace Microsoft.DirectX.Direct3D
{
    public class RenderStateManager
    {
        public bool ScissorTestEnable { get; set; }
        public bool ZBufferEnable { get; set; }
        public float PointSize { get; set; }
        public FillMode FillMode { get; set; }
        public bool Lighting { get; set; }
        public Cull CullMode { get; set; }
        public bool AntiAliasedLineEnable { get; set; }
        public bool AlphaBlendEnable { get; set; }
        public Blend SourceBlend { get; set; }
        public Blend DestinationBlend { get; set; }
    }
}
