/*
 * Owns a Direct3D device created on its own control (200 by 200 pixels at first), plus a swap
 * chain and a sprite, and draws charts through them. DrawChart marshals to the control's thread,
 * then runs BeginDraw, the chart's RenderContents and EndDraw once for the whole client area, or
 * once per tile when tiling is on and the chart is larger than the control. Out-of-video-memory
 * errors during sizing or drawing switch the host to tiling through EnableTiling, and lost devices
 * go through TryRecoverDevice. Fonts and line wrappers are cached per host, and listeners hear of
 * device and resource changes through three events.
 */
namespace Direct3DRendering
{
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	using ZenveNo.MelleFen;
	using ZenveNo.Logic.Tools;

	internal partial class Direct3DRenderHost : IDisposable
	{
        /// <summary>
        /// Null until CreateDevice succeeds, and null again after Dispose or a failed construction;
        /// most drawing methods dereference it without a check.
        /// </summary>
        private Device device;
        /// <summary>
        /// Extra swap chain whose back buffer is the render target; BeginDraw rebuilds it when it
        /// reports Disposed.
        /// </summary>
        private SwapChain swapChain;
        /// <summary>
        /// Set true by OnDeviceReset, which CreateDevice also calls directly, and cleared by
        /// Dispose and OnDeviceDisposing.
        /// </summary>
        private bool isReady;

        private bool hasFailed;
        private Control renderControl;
        /// <summary>
        /// presentedSize is the control size at the last successful Present and is what
        /// EnableTiling shrinks back to; requestedSize only ever grows to the largest bounds asked
        /// for.
        /// </summary>
        private Size presentedSize, requestedSize;

        /// <summary>
        /// Backing delegates for the lock-free DeviceLost and DeviceReset events; Dispose drops
        /// every subscriber by nulling them.
        /// </summary>
        private DeviceStateHandler deviceLost;
        private DeviceStateHandler deviceReset;

        private Sprite sprite;
        private DeviceResetHandler resourcesChanged;

        /// <summary>
        /// When true, the control keeps its presented size and charts bigger than it are drawn tile
        /// by tile.
        /// </summary>
        private bool useTiling;
        /// <summary>
        /// viewport is the chart-space rectangle of the tile being drawn, or the whole client
        /// rectangle when not tiling; scissorRect is kept in chart coordinates.
        /// </summary>
        private Rectangle viewport, scissorRect;

        /// <summary>
        /// One FontCacheEntry per distinct FontKey built from a font, filled lazily by GetFontItem.
        /// </summary>
        private readonly Dictionary<FontState.FontKey, FontCacheEntry> fontItems;
        /// <summary>
        /// Line wrappers keyed by exact float displacement, filled lazily by GetScaledItem.
        /// </summary>
        private readonly Dictionary<float, Rendering.Direct3D.D3DLineWrapper> scaledItems;
        /// <summary>
        /// Handle returned by AutoDispose.Add, passed back to AutoDispose.Remove in Dispose.
        /// </summary>
        private readonly int autoDisposeId;

        private event DeviceStateHandler DeviceLost
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
                // Lock-free add: combine with a snapshot and publish with CompareExchange; if
                // another thread changed the field in between, the returned value differs from the
                // snapshot and the loop retries against it.
                DeviceStateHandler handler = this.deviceLost;
                DeviceStateHandler original;
                do
                {
                    original = handler;
                    DeviceStateHandler desired = (DeviceStateHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange<DeviceStateHandler>(ref this.deviceLost, desired, original);
                }
                while (handler != original);
            }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
                // Same compare-and-swap retry as add, using Delegate.Remove so a concurrent add or
                // remove is never overwritten.
                DeviceStateHandler handler = this.deviceLost;
                DeviceStateHandler original;
                do
                {
                    original = handler;
                    DeviceStateHandler desired = (DeviceStateHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange<DeviceStateHandler>(ref this.deviceLost, desired, original);
                }
                while (handler != original);
            }
		}

        private event DeviceStateHandler DeviceReset
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
                // Same compare-and-swap subscription loop as DeviceLost, applied to the reset
                // delegate.
                DeviceStateHandler handler = this.deviceReset;
                DeviceStateHandler original;
                do
                {
                    original = handler;
                    DeviceStateHandler desired = (DeviceStateHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange<DeviceStateHandler>(ref this.deviceReset, desired, original);
                }
                while (handler != original);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
			{
                DeviceStateHandler handler = this.deviceReset;
                DeviceStateHandler original;
                do
                {
                    original = handler;
                    DeviceStateHandler desired = (DeviceStateHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange<DeviceStateHandler>(ref this.deviceReset, desired, original);
                }
                while (handler != original);
            }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public Device Device()
		{
			return this.device;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool IsReady()
		{
			return this.isReady;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetReady(bool value)
		{
			this.isReady = value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool HasFailed()
        {
            return this.hasFailed;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetFailed(bool value)
		{
			// Logging and ResourcesChanged happen before the flag is stored, so handlers still see
			// the previous HasFailed value.
			if (value)
			{
				this.LogTextureMemory(MessageCatalog.GetString(1174));
				this.RaiseResourcesChanged();
			}
			this.hasFailed = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Direct3DRenderHost()
		{
            // The device is created on this control, so its size bounds the back buffer that
            // EnsureBackBufferSize can ask for.
            this.renderControl = new Control(MessageCatalog.GetString(1244));
            this.presentedSize = new System.Drawing.Size(0, 0);

            this.fontItems = new Dictionary<FontState.FontKey, FontCacheEntry>();
            this.scaledItems = new Dictionary<float, Rendering.Direct3D.D3DLineWrapper>();
            try
            {
                // Registered first so Dispose can unregister even if device creation below throws.
                this.autoDisposeId = AutoDispose.Add(this);

                // presentedSize and requestedSize start equal to the 200 by 200 control size.
                this.presentedSize = new System.Drawing.Size(200, 200);
                this.renderControl.Size = this.presentedSize;
                this.requestedSize = this.renderControl.Size;

                // The boolean result is not consulted; success is judged from whether device ended
                // up non-null.
                this.CreateDevice(true);
                uint textureMemory = this.device != null ? (uint)this.device.AvailableTextureMemory : 0u;
                // A device reporting less texture memory than the fixed minimum is logged and
                // disposed; Dispose nulls device, so the next check marks the host failed.
                if (this.device != null && textureMemory < 20971520u)
                {
                    this.LogTextureMemory(MessageCatalog.GetString(1274));
                    this.hasFailed = true;
                    this.Dispose();
                }

                if (this.device == null)
                {
                    this.hasFailed = true;
                }
                else
                {
                    // Swap chain and sprite are only built on a usable device, so after any
                    // failure both stay null.
                    this.swapChain = new SwapChain(this.device, Rendering.Core.PresentDefaults.GetPresentParameters());
                    this.sprite = new Sprite(this.device);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(MessageCatalog.GetString(1324));
                System.Diagnostics.Trace.WriteLine(ErrorLogger.GetError(e));
                // After an exception the device is disposed only when its texture memory is below
                // the same minimum, but the reference is nulled either way.
                if (this.device != null && (uint)this.device.AvailableTextureMemory < 20971520u)
                {
                    this.Dispose();
                }
                this.device = null;
                this.sprite = null;
                this.hasFailed = true;
            }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Dispose can run from the constructor, so caches and delegates are only cleared when
			// a device exists.
			AutoDispose.Remove(this.autoDisposeId);
			if (this.sprite != null)
			{
				this.sprite.Dispose();
				this.sprite = null;
			}
			if (this.device != null)
			{
				this.fontItems.Clear();
				this.scaledItems.Clear();

				// Dropping subscribers here means listeners never hear of a device created later
				// by this instance.
				this.deviceLost = null;
                this.deviceReset = null;
				
                this.isReady = false;
				this.swapChain = null;

				// Handlers are detached before the device is disposed, so OnDeviceDisposing does
				// not run here; isReady is cleared by hand above instead.
				this.device.DeviceLost -= new EventHandler(this.OnDeviceLost);
				this.device.DeviceReset -= new EventHandler(this.OnDeviceReset);
				this.device.Disposing -= new EventHandler(this.OnDeviceDisposing);

				this.device.Dispose();
				this.device = null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool EnsureBackBufferSize(Rectangle bounds)
        {
            // Off the control's thread, the call re-runs itself synchronously on that thread and
            // passes its result back.
            if (this.renderControl.InvokeRequired)
            {
                bool returnValue = false;
                this.renderControl.Invoke(new MethodInvoker(delegate { returnValue = this.EnsureBackBufferSize(bounds); }));
                return returnValue;
            }

			// Bounds that fit inside the control need no work and return true.
			if (bounds.Width > this.renderControl.Width || bounds.Height > this.renderControl.Height)
			{
				try
				{
					lock (this)
                    {
                        // With tiling on, the control is not enlarged; only requestedSize records
                        // the demand and DrawChart splits the chart into tiles.
                        if (!this.useTiling)
                        {
                            this.renderControl.Width = Math.Max(this.renderControl.Width, bounds.Width);
                            this.renderControl.Height = Math.Max(this.renderControl.Height, bounds.Height);
                        }
						this.requestedSize.Width = Math.Max(this.requestedSize.Width, bounds.Width);
						this.requestedSize.Height = Math.Max(this.requestedSize.Height, bounds.Height);
					}
				}
				catch (DeviceLostException)
				{
					// Calls TryRecoverDevice repeatedly until it reports success; this thread does
					// not return until then.
					for (bool recovered = false; !recovered; recovered = this.TryRecoverDevice())
					{
					}
				}
				catch (OutOfVideoMemoryException)
				{
					// Falls back to tiling, and false tells the caller the control did not grow.
					this.EnableTiling();
					return false;
				}
			}
			return true;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LogTextureMemory(string aId)
		{
			// Without a device this does nothing.
			if (this.device != null)
			{
				long availableTextureMemory = this.device.AvailableTextureMemory;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public Rectangle ScissorRect()
        {
            return this.scissorRect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetScissorRect(Rectangle value)
        {
            // Stores the chart-space rectangle and applies it unchanged; ApplyScissor re-derives a
            // tile-relative one when tiling.
            this.device.ScissorRectangle = this.scissorRect = value;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void ApplyScissor(bool value)
		{
            // Tiles are drawn at the back buffer origin, so the clip is intersected with the tile
            // and shifted; e.g. viewport (200,0,200,200) and scissor (150,50,100,100) give
            // (200,50,50,100) and then (0,50,50,100).
            if (this.useTiling)
            {
				Rectangle scissorRectangle = value ? Rectangle.Intersect(this.viewport, this.scissorRect) : this.viewport;
                scissorRectangle.X -= this.viewport.X;
                scissorRectangle.Y -= this.viewport.Y;
                this.device.ScissorRectangle = scissorRectangle;
            }
			// Render state is only written when it changes.
			if (this.device.RenderState.ScissorTestEnable != value)
			{
				this.device.RenderState.ScissorTestEnable = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CheckCooperativeLevel()
		{
			// No device means not ready; otherwise a failed cooperative check falls through to a
			// reset attempt.
			if (this.device == null)
			{
				return false;
			}
			bool deviceReady = this.device.CheckCooperativeLevel();
			if (!deviceReady)
			{
				deviceReady = this.TryRecoverDevice();
			}
			return deviceReady;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool TryRecoverDevice()
		{
			try
			{
				// TestCooperativeLevel signals state by throwing: no exception means the device is
				// usable and the method returns true.
				this.device.TestCooperativeLevel();
			}
			catch (DeviceLostException)
			{
				// The device is lost and cannot be reset yet, so the caller has to try again
				// later.
				return false;
			}
			catch (DeviceNotResetException)
			{
				try
				{
					// Reset uses the same default present parameters as creation; if the device is
					// lost again meanwhile, the host is marked failed, which raises
					// ResourcesChanged.
					this.device.Reset(new PresentParameters[]
					{
						Rendering.Core.PresentDefaults.GetPresentParameters()
					});
					return true;
				}
				catch (DeviceLostException)
				{
					this.SetFailed(true);
					return false;
				}
			}
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Rendering.Direct3D.D3DLineWrapper GetScaledItem(float displacement)
		{
			// Zero displacement needs no wrapper, so callers receive null.
			if ((double)displacement == 0.0)
			{
				return null;
			}

            // Keys compare by exact float value, so 1.5f always reuses one wrapper while 1.50001f
            // gets its own.
            if (!this.scaledItems.TryGetValue(displacement, out Rendering.Direct3D.D3DLineWrapper value))
            {
                value = new Rendering.Direct3D.D3DLineWrapper(this, displacement);
                this.scaledItems.Add(displacement, value);
            }
			return value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FontCacheEntry GetFontItem(System.Drawing.Font font)
		{
            // Fonts producing equal keys share one cache entry, created with this host on first
            // request.
            FontState.FontKey key = new FontState.FontKey(font);

            if (!this.fontItems.TryGetValue(key, out FontCacheEntry value))
            {
                value = new FontCacheEntry(this, font);
                this.fontItems.Add(key, value);
			}
			return value;
		}

		public event DeviceResetHandler ResourcesChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free subscription loop, identical in shape to the private device events.
				DeviceResetHandler handler = this.resourcesChanged;
				DeviceResetHandler original;
				do
				{
					original = handler;
					DeviceResetHandler desired = (DeviceResetHandler)Delegate.Combine(original, value);
					handler = System.Threading.Interlocked.CompareExchange<DeviceResetHandler>(ref this.resourcesChanged, desired, original);
				}
				while (handler != original);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				DeviceResetHandler handler = this.resourcesChanged;
				DeviceResetHandler original;
				do
				{
					original = handler;
					DeviceResetHandler desired = (DeviceResetHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange<DeviceResetHandler>(ref this.resourcesChanged, desired, original);
				}
				while (handler != original);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool CreateDevice(bool useHardware)
		{
			bool result;
			lock (this)
			{
				// Cleared up front so each attempt starts clean; every failing branch but the
				// out-of-video-memory one sets it again.
				this.hasFailed = false;
				try
				{
					CreateFlags createFlags;
					if (useHardware)
					{
						// FpuPreserve stops Direct3D from changing the floating-point precision
						// mode of the calling thread; only the vertex processing mode differs
						// between hardware and software.
						createFlags = CreateFlags.HardwareVertexProcessing | CreateFlags.FpuPreserve;
					}
					else
					{
						createFlags = CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve;
					}
					PresentParameters presentParameters = Rendering.Core.PresentDefaults.GetPresentParameters();
					this.device = new Device(0, DeviceType.Hardware, this.renderControl, createFlags, new PresentParameters[]
					{
						presentParameters
					});
					// Handlers are wired before the direct OnDeviceReset call, which applies
					// default render state and sets isReady without waiting for a real reset.
					this.device.DeviceReset += new EventHandler(this.OnDeviceReset);
					this.device.Disposing += new EventHandler(this.OnDeviceDisposing);
					this.device.DeviceLost += new EventHandler(this.OnDeviceLost);
					this.OnDeviceReset(this.device, null);
					result = true;
				}
				catch (OutOfVideoMemoryException)
				{
					// Memory exhaustion is reported through SetFailed, which raises
					// ResourcesChanged, yet the method still returns true.
					this.SetFailed(true);
					result = true;
				}
				catch (DirectXException directXException)
				{
						Exception ex = directXException;
						string message = MessageCatalog.GetString(1372);
						if (this.renderControl == null)
						{
							message += MessageCatalog.GetString(1414);
						}
						// Appends each message down the inner-exception chain, each followed by
						// the same catalog separator, into one trace line.
						while (ex != null)
						{
							message = message + ex.Message + MessageCatalog.GetString(1464);
							ex = ex.InnerException;
						}
					Trace.WriteLine(message);
					this.hasFailed = true;
					result = false;
				}
				catch (NullReferenceException)
				{
					this.hasFailed = true;
					result = false;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OnDeviceReset(object aSender, EventArgs aE)
		{
			lock (this)
			{
				// Render state is lost on reset, so defaults are reapplied to the device that
				// raised the event before listeners run under the same lock.
				Rendering.Core.PresentDefaults.ApplyDefaultRenderState(((Device)aSender).RenderState);
				this.isReady = true;
				if (this.deviceReset != null)
				{
					this.deviceReset();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OnDeviceLost(object aSender, EventArgs aE)
		{
			lock (this)
			{
                // Holds both the host and the device lock while listeners run, so they cannot
                // overlap with BeginDraw or EndDraw, which lock the device.
                lock (this.device)
                {
                    if (this.deviceLost != null)
                    {
                        this.deviceLost();
                    }
                }
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OnDeviceDisposing(object aSender, EventArgs aE)
		{
			// Clears readiness when the device is disposed through any path that still has this
			// handler attached.
			this.isReady = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void DrawChart(Chart aChart, DrawingStrategy aDrawingStrategy)
		{
			// Drawing must happen on the control's thread; other callers block until it finishes
			// there.
			if (this.renderControl.InvokeRequired)
			{
				this.renderControl.Invoke(new MethodInvoker(delegate { this.DrawChart(aChart, aDrawingStrategy); }));
				return;
			}

			Rectangle clientRectangle = aDrawingStrategy.ClientRectangle;
			bool drawTiled = false;
			int width = this.renderControl.Size.Width;
			int height = this.renderControl.Size.Height;
			Size size = clientRectangle.Size;
			// Tiling is used only when enabled and the chart exceeds the control in at least one
			// dimension.
			if (this.useTiling && (width < size.Width || height < size.Height))
			{
				drawTiled = true;
			}

			if (drawTiled)
			{
				// Ceiling division: a 500 by 300 chart on a 200 by 200 control gives (499/200)+1 =
				// 3 columns and (299/200)+1 = 2 rows, six tiles.
				int columns = (size.Width - 1) / width + 1;
				int rows = (size.Height - 1) / height + 1;
				this.viewport = new Rectangle(0, 0, width, height);
				for (int i = 0; i < rows; i++)
				{
					this.viewport.X = 0;
					// Each row restarts at X = 0 and steps down by one control height; X then
					// advances one control width per tile.
					this.viewport.Y = i * height;
					for (int j = 0; j < columns; j++)
					{
						// A failed BeginDraw aborts the whole chart, leaving later tiles undrawn.
						if (!this.BeginDraw(aChart, aDrawingStrategy))
						{
							return;
						}
						aDrawingStrategy.SetViewport(this.viewport);
						aChart.RenderContents(aDrawingStrategy);
						this.EndDraw(aChart);
						this.viewport.X += width;
					}
				}
			}
			else
			{
				// The viewport equals the client rectangle, so BeginDraw switches the scissor test
				// off for this pass.
				this.viewport = clientRectangle;
				if (!this.BeginDraw(aChart, aDrawingStrategy))
				{
					return;
				}
				aDrawingStrategy.SetViewport(clientRectangle);
				aChart.RenderContents(aDrawingStrategy);
				this.EndDraw(aChart);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EnableTiling()
		{
			// Shrinks the control back to the last presented size so the back buffer no longer
			// needs the oversized request.
			this.renderControl.Size = this.presentedSize;
			this.useTiling = true;
			this.hasFailed = false;
			this.TryRecoverDevice();
			// Listeners are told that resources changed so they can rebuild device-dependent
			// objects.
			this.RaiseResourcesChanged();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OffsetToViewport(ref Rectangle rect)
		{
			// Converts chart coordinates into the current tile's; with viewport X = 400, a rect at
			// X = 450 moves to 50.
			rect.X -= this.viewport.X;
			rect.Y -= this.viewport.Y;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool BeginDraw(Chart aChart, DrawingStrategy aDrawingStrategy)
		{
			lock (this.device)
			{
				// Transforms are derived from the current viewport, so DrawChart must set viewport
				// before calling this.
				this.SetupTransforms();
				try
				{
					if (this.swapChain.Disposed)
					{
						// A disposed swap chain is rebuilt with the default present parameters
						// before its back buffer is fetched.
						this.swapChain = new SwapChain(this.device, Rendering.Core.PresentDefaults.GetPresentParameters());
					}
					using (Surface backBuffer = this.swapChain.GetBackBuffer(0, BackBufferType.Mono))
					{
						// Back buffer 0 becomes render target 0; the using block only releases
						// this local surface reference.
						this.device.SetRenderTarget(0, backBuffer);
					}
				}
				catch (OutOfVideoMemoryException)
				{
					this.hasFailed = true;
					this.EnableTiling();
					return false;
				}
				catch (DirectXException)
				{
					this.SetFailed(true);
					return false;
				}
				// Only the colour target is cleared, to the chart's background colour.
				this.device.Clear(ClearFlags.Target, aChart.BackColor, 1f, 0);
				// Whole-chart passes need no clipping, while tiles keep the scissor test on.
				if (this.viewport == aChart.ClientRectangle)
				{
					if (this.device.RenderState.ScissorTestEnable)
					{
						this.device.RenderState.ScissorTestEnable = false;
					}
				}
				else if (!this.device.RenderState.ScissorTestEnable)
				{
					this.device.RenderState.ScissorTestEnable = true;
				}
				try
				{
					this.device.BeginScene();
					return true;
				}
				catch (DirectXException)
				{
					// A failed BeginScene marks the host failed and then switches to tiling, which
					// clears hasFailed again.
					this.SetFailed(true);
					this.EnableTiling();
				}
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EndDraw(Control aControl)
		{
			lock (this.device)
			{
				// Must pair with the BeginScene of the preceding BeginDraw.
				this.device.EndScene();
				try
				{
					// The source is the tile's size at the back buffer origin, where
					// SetupTransforms placed it.
					Rectangle rect = this.viewport;
					rect.X = 0;
					rect.Y = 0;
					Rectangle target = this.viewport;
					// Width and height become right and bottom edges: viewport (400,200,200,200)
					// yields target (400,200,600,400).
					target.Width += target.X;
					target.Height += target.Y;
					this.swapChain.Present(rect, target, aControl);
					// Records the size that was actually presented, for EnableTiling to fall back
					// to.
					this.presentedSize = this.renderControl.Size;
				}
				catch (DeviceLostException)
				{
					// A lost device during Present is only given one recovery attempt; the frame
					// is not redrawn.
					this.TryRecoverDevice();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetupTransforms()
		{
			// Maps pixels to clip space for the current tile: x' = 2x/W − 1 − 2·vx/W, so with W =
			// 200 and viewport X = 200, pixel 200 maps to −1 and pixel 400 to +1.
			float scaleX = 2f / this.renderControl.Width;
			// The negative scale flips Y so pixel rows grow downward, with y = viewport.Y mapped
			// to the top edge +1.
			float scaleY = -2f / this.renderControl.Height;
			float offsetX = -1f - 2f * this.viewport.X / this.renderControl.Width;
			float offsetY = 1f + 2f * this.viewport.Y / this.renderControl.Height;
			Microsoft.DirectX.Direct3D.Transforms transform = this.device.Transform;
			transform.World = Microsoft.DirectX.Matrix.Identity;
			// Scaling is applied before translation, and with identity world and projection this
			// view matrix alone does the whole pixel-to-clip mapping.
			transform.View = Microsoft.DirectX.Matrix.Multiply(Microsoft.DirectX.Matrix.Scaling(scaleX, scaleY, 2f), Microsoft.DirectX.Matrix.Translation(offsetX, offsetY, 0f));
			transform.Projection = Microsoft.DirectX.Matrix.Identity;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Graphics2.DrawingStrategy CreateDrawingStrategy()
		{
			// Every strategy shares the host's single sprite, which is null when construction
			// failed.
			return new DrawingStrategy(this, this.sprite);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReleaseResources()
		{
			// Disposes the sprite and device first, then calls Reset on whatever font and line
			// entries the caches still hold.
			this.Dispose();
			foreach (KeyValuePair<FontState.FontKey, FontCacheEntry> current in this.fontItems)
			{
				current.Value.Reset();
			}
			foreach (Rendering.Direct3D.D3DLineWrapper current2 in this.scaledItems.Values)
			{
				current2.Reset();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseResourcesChanged()
		{
			// Raised from SetFailed(true) and EnableTiling.
			if (this.resourcesChanged != null)
			{
				this.resourcesChanged();
			}
		}
	}
}
