/*
 * Holds the Direct3D defaults: one shared set of presentation parameters built in the static
 * constructor, the pool, usage and lock flags, and a routine that forces a fixed render state.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Rendering.Core
{
	internal class PresentDefaults
	{
		public static Pool DefaultPool
		{
			get
			{
				return Pool.Managed;
			}
		}

		public static Usage DefaultUsage
		{
			get
			{
				return Usage.WriteOnly;
			}
		}

		static PresentDefaults()
		{
			PresentDefaults.presentParameters = new PresentParameters();
			PresentDefaults.presentParameters.Windowed = true;
			PresentDefaults.presentParameters.SwapEffect = SwapEffect.Copy;
			PresentDefaults.presentParameters.EnableAutoDepthStencil = true;
			PresentDefaults.presentParameters.AutoDepthStencilFormat = DepthFormat.D16;
			PresentDefaults.presentParameters.PresentationInterval = PresentInterval.Immediate;
			PresentDefaults.presentParameters.BackBufferCount = 1;
			// In windowed mode, a zero back-buffer size makes Direct3D take the size from the
			// window's client area.
			PresentDefaults.presentParameters.BackBufferHeight = 0;
			PresentDefaults.presentParameters.BackBufferWidth = 0;
		}

		/// <summary>
		/// Returns the one shared instance, so callers see each other's changes. The size is reset
		/// to zero first so that a size written earlier does not carry over.
		/// </summary>
		public static Microsoft.DirectX.Direct3D.PresentParameters GetPresentParameters()
		{
			PresentDefaults.presentParameters.BackBufferHeight = 0;
			PresentDefaults.presentParameters.BackBufferWidth = 0;
			return PresentDefaults.presentParameters;
		}

		public static LockFlags DefaultLockFlags
		{
			get
			{
				return LockFlags.NoOverwrite | LockFlags.NoSystemLock;
			}
		}

		/// <summary>
		/// Each state is written only when it differs. With lighting off and culling none, vertex
		/// colours are used as given and both windings are drawn.
		/// </summary>
		public static void ApplyDefaultRenderState(RenderStateManager renderState)
		{
			if (!renderState.ZBufferEnable)
			{
				renderState.ZBufferEnable = true;
			}
			if (renderState.PointSize != 1)
			{
				renderState.PointSize = 1;
			}
			if (renderState.FillMode != FillMode.Solid)
			{
				renderState.FillMode = FillMode.Solid;
			}
			if (renderState.Lighting)
			{
				renderState.Lighting = false;
			}
			if (renderState.CullMode != Cull.None)
			{
				renderState.CullMode = Cull.None;
			}
			if (!renderState.AntiAliasedLineEnable)
			{
				renderState.AntiAliasedLineEnable = true;
			}
			if (!renderState.AlphaBlendEnable)
			{
				renderState.AlphaBlendEnable = true;
			}
			if (renderState.SourceBlend != Blend.SourceAlpha)
			{
				renderState.SourceBlend = Blend.SourceAlpha;
			}
			if (renderState.DestinationBlend != Blend.InvSourceAlpha)
			{
				renderState.DestinationBlend = Blend.InvSourceAlpha;
			}
		}

		private static readonly PresentParameters presentParameters;
	}
}
