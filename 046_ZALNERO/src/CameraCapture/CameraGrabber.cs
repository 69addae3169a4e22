/*
 * Runs a DirectShow filter graph that feeds RGB24 frames through a sample grabber into this
 * object, which keeps a bordered live image for the preview control, copies single frames on
 * request as snapshots and can write live frames to an AVI file. The constructor builds one of two
 * graphs depending on settings.Deinterlace. Each graph registers BufferCB as the grabber callback,
 * reads the negotiated size and stride into fields, and then starts the graph. BufferCB runs on a
 * DirectShow streaming thread and shares wantOneFrame, snapshotBuffer and the recording fields
 * with callers on other threads. The events and the lock on writerReady coordinate that sharing,
 * and Dispose stops the graph and releases its COM objects.
 */
using System;
using ZALNERO.VO.CameraControl;
using ZALNERO.VO.VOVideoGenerator;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DirectShowLib;

namespace CameraCapture
{
	/// <summary>
	/// Summary description for CameraGrabber.
	/// </summary>
	internal class CameraGrabber: ISampleGrabberCB, IDisposable
	{
        /// <summary>
        /// Filter graph for the running session; its IMediaControl starts and stops the graph and
        /// its IVideoWindow is resized by ResizeVideoWindow.
        /// </summary>
        private IFilterGraph2   graphBuilder      = null;
        /// <summary>
        /// When non-null, GrabSnapshotBuffer triggers the capture pin through it and
        /// BuildCaptureGraph connects the preview branch before the capture branch.
        /// </summary>
        private IAMVideoControl videoControl      = null;
        /// <summary>
        /// Capture output of the Smart Tee that feeds the grabber; it is kept past graph building
        /// and released in CloseInterfaces.
        /// </summary>
        private IPin            capturePin            = null;
        private ManualResetEvent pictureReady	          = null;
        /// <summary>
        /// Set by GrabSnapshotBuffer and cleared by BufferCB when it copies a frame, so each
        /// request copies a single frame.
        /// </summary>
        private bool                                    wantOneFrame    = false;
        /// <summary>
        /// Filled by ReadVideoFormat from the connected media type; all three stay 0 until a graph
        /// has been connected.
        /// </summary>
        private int                                     videoWidth  =   0;
        private int                                     videoHeight  =   0;
        private int                                     stride  =   0;
        private CameraSettings                       settings    = null;
        /// <summary>
        /// Unmanaged block for the latest snapshot; the Bitmap that CaptureSnapshot returns points
        /// into it without copying, so the memory must outlive that bitmap.
        /// </summary>
        private IntPtr                                  snapshotBuffer      = IntPtr.Zero;
        /// <summary>
        /// Replaced on every frame: BufferCB frees the previous block before it allocates the next
        /// one.
        /// </summary>
        private IntPtr                                  liveBuffer      = IntPtr.Zero;
        Control                                       previewControl;
        private Bitmap                                 liveImage      = null;
        AviWriter                                      aviWriter        = null;
        /// <summary>
        /// Drawing target that AviWriter.Open returns; a null value means no recording is open.
        /// </summary>
        private Bitmap                                 aviFrame    = null;
        /// <summary>
        /// Starts unsignalled; AddRecordingFrame resets it before each frame write and sets it
        /// afterwards, and StopRecording waits on it for up to 3 s.
        /// </summary>
        private ManualResetEvent frameWritten      = null;
        /// <summary>
        /// Starts signalled; it is the gate AddRecordingFrame waits on, and StopRecording closes it
        /// while the writer shuts down.
        /// </summary>
        private ManualResetEvent writerReady     = null;
        private string                                   recordingPath      = null;
        /// <summary>
        /// Overlay drawn over every live frame; the constructor replaces it with the bitmap that
        /// matches the configured size.
        /// </summary>
        private Bitmap borderImage = ZALNERO.VO.CameraControl.Resource.border720x576;

        /// <summary>
        /// Copies length bytes between unmanaged blocks; it moves the grabber's frame into
        /// snapshotBuffer and liveBuffer.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "RtlMoveMemory")]
private static extern void CopyMemory(IntPtr destination, IntPtr source, [MarshalAs(UnmanagedType.U4)] int length);

/// <summary>
/// Supplies the bind context that CreateFilter needs to bind a device moniker to a filter object.
/// </summary>
[DllImport("ole32.dll", EntryPoint = "CreateBindCtx")]
public extern static int CreateBindCtx(int reserved, out IBindCtx bindContext);

/// <summary>
/// Stores the settings, picks the matching border, and builds and runs the graph; if any step
/// throws, Dispose releases whatever part of the graph already exists before the exception
/// propagates.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CameraGrabber(CameraSettings settings, Control preview)
{
	this.settings = settings;
	borderImage = GetBorderImage(settings.Width, settings.Height);
	try
	{
		previewControl = preview;
		// The events are created before the graph is built, as its Run starts the frames that
		// BufferCB passes through them.
		pictureReady = new ManualResetEvent(false);
		frameWritten = new ManualResetEvent(false);
		writerReady = new ManualResetEvent(true);
		// Both builders take the same size and bit depth; a value of 0 leaves that part of the
		// device's current format unchanged.
		if (settings.Deinterlace)
		{
			BuildDeinterlaceGraph(settings.Width, settings.Height, settings.BitsPerPixel, preview);
		}
		else
		{
			BuildCaptureGraph(settings.Width, settings.Height, settings.BitsPerPixel, preview);
		}
	}
	catch
	{
		Dispose();
		throw;
	}
}

/// <summary>
/// Returns the built-in border for five exact sizes; any other size, such as 800×600, falls back to
/// the 720×576 border.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Bitmap GetBorderImage(int width, int height)
{
	if (width == 720 && height == 576)
	{
		return ZALNERO.VO.CameraControl.Resource.border720x576;
	}
	if (width == 720 && height == 480)
	{
		return ZALNERO.VO.CameraControl.Resource.border720x480;
	}
	if (width == 640 && height == 480)
	{
		return ZALNERO.VO.CameraControl.Resource.border640x480;
	}
	if (width == 352 && height == 288)
	{
		return ZALNERO.VO.CameraControl.Resource.border352x288;
	}
	if (width == 320 && height == 240)
	{
		return ZALNERO.VO.CameraControl.Resource.border320x240;
	}
	return ZALNERO.VO.CameraControl.Resource.border720x576;
}

/// <summary>
/// These three accessors return 0 until ReadVideoFormat has run.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected int GetFrameWidth()
{
	return this.videoWidth;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected int GetFrameHeight()
{
	return this.videoHeight;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected int GetFrameStride()
{
	return this.stride;
}

/// <summary>
/// Returns unmanaged memory holding one frame, which the caller must free; the wait blocks the
/// calling thread while BufferCB fills the buffer on the streaming thread.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private IntPtr GrabSnapshotBuffer()
{
	// A signal left over from an earlier snapshot would otherwise end the wait at once.
	this.pictureReady.Reset();
	// The buffer is allocated before wantOneFrame is set, because BufferCB copies into
	// snapshotBuffer as soon as it sees the flag. For 720×576 at 24 bits the size is 2160 × 576 =
	// 1,244,160 bytes.
	this.snapshotBuffer = Marshal.AllocCoTaskMem(Math.Abs(this.stride) * this.videoHeight);
    try
    {
        this.wantOneFrame = true;
        if (this.videoControl != null)
        {
            // Trigger mode asks the device to deliver a still frame on this pin.
            int hr = this.videoControl.SetMode(this.capturePin, VideoControlFlags.Trigger);
            DsError.ThrowExceptionForHR(hr);
        }
        // The wait lasts 3 s for BufferCB to deliver a frame. On a timeout or any other failure
        // the buffer is freed and the exception is rethrown to the caller.
        if (!this.pictureReady.WaitOne(3000, false))
        {
            throw new Exception("Timeout waiting to get image");
        }
    }
    catch
    {
        // The request is withdrawn first, so a frame arriving later is not copied into the freed
        // buffer.
        this.wantOneFrame = false;
        Marshal.FreeCoTaskMem(this.snapshotBuffer);
        this.snapshotBuffer = IntPtr.Zero;
        throw;
    }

    return snapshotBuffer;
}

/// <summary>
/// Only negative HRESULTs count as failures, so success codes such as S_FALSE pass through; on a
/// failure the message goes to the console and the matching exception is thrown.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CheckResult(int result, string message)
{
	if (result < 0)
	{
		Console.WriteLine(message);
		DsError.ThrowExceptionForHR(result);
	}
}

/// <summary>
/// Walks the filter's pins one at a time and returns the first pin whose name matches exactly; when
/// none matches, CheckResult(-1) throws, so the null return is never reached.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private IPin GetPinByName(IBaseFilter filter, string pinName)
{
	IEnumPins pinEnum;
	int result = filter.EnumPins(out pinEnum);
	CheckResult(result, "Could not enumerate pins");
	IntPtr fetched = Marshal.AllocCoTaskMem(4);
	IPin[] pins = new IPin[1];
	// Next returns 0 (S_OK) only while it still fetches a pin.
	while (pinEnum.Next(1, pins, fetched) == 0)
	{
		PinInfo pinInfo;
		pins[0].QueryPinInfo(out pinInfo);
		bool found = pinInfo.name == pinName;
		DsUtils.FreePinInfo(pinInfo);
		if (found)
		{
			return pins[0];
		}
	}
	CheckResult(-1, "Could not find pin " + pinName);
	return null;
}

/// <summary>
/// Binds the first device in the category whose name matches exactly to an IBaseFilter, or returns
/// null when no device matches; the bind context is released whether binding succeeds or throws.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private IBaseFilter CreateFilter(string deviceName, Guid category)
{
	int hr = 0;
	DsDevice[] devices = DsDevice.GetDevicesOfCat(category);
	foreach (DsDevice device in devices)
	{
		if (device.Name != null && device.Name == deviceName)
		{
			IBaseFilter result = null;
			IBindCtx ppbc = null;
			try
			{
				hr = CreateBindCtx(0, out ppbc);
				DsError.ThrowExceptionForHR(hr);
				Guid riid = typeof(IBaseFilter).GUID;
				object comObject;
				device.Mon.BindToObject(ppbc, null, ref riid, out comObject);
				result = (IBaseFilter)comObject;
			}
			finally
			{
				if (ppbc != null)
				{
					Marshal.ReleaseComObject(ppbc);
				}
			}
			return result;
		}
	}
	return null;
}

/// <summary>
/// Uses the same exact-name match as CreateFilter but returns the device entry without binding it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private DsDevice FindDevice(string deviceName, Guid category)
{
	DsDevice[] devices = DsDevice.GetDevicesOfCat(category);
	foreach (DsDevice device in devices)
	{
		if (device.Name != null && device.Name == deviceName)
		{
			return device;
		}
	}
	return null;
}

/// <summary>
/// Connects the named source pin directly to the second filter's analog input. The second filter's
/// capture output goes into a Smart Tee, whose Capture pin feeds the sample grabber and whose
/// Preview pin feeds a null renderer. The frame format is read only after these connections exist,
/// and then the graph runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void BuildCaptureGraph(int width, int height, short bitsPerPixel, Control preview)
{
	int hr;
	ISampleGrabber grabber = null;
	IBaseFilter sourceFilter = null;
	IPin previewPin = null;
	IPin grabberInputPin = null;
	IPin rendererInputPin = null;
	graphBuilder = new FilterGraph() as IFilterGraph2;
	try
	{
		Guid filterGraph = new Guid("{108F647F-CB93-4D07-BA34-59EC3C34A54C}");
		Guid cameraCategory = new Guid("{e5323777-f976-4f5b-9b55-b94699c46e44}");
		Guid sampleGrabber = new Guid("{C1F400A0-3F08-11D3-9F0B-006008039E37}");
		IBaseFilter baseFilter = CreateFilter("ImagingSource DFG/USB29", cameraCategory);
		hr = graphBuilder.AddFilter(baseFilter, "Ds.NET Video Capture Source");
		CheckResult(hr, "Can't add Video Capture device");

		IBaseFilter baseFilter2 = CreateFilter("TransForm", filterGraph);
		hr = graphBuilder.AddFilter(baseFilter2, "Ds.NET Smart Tee");
		CheckResult(hr, "Can't add SmartTee");

		// The format is changed when any of the three values is positive. For example, (0, 0, 24)
		// sums to 24, so only BitCount is rewritten.
		if (height + width + bitsPerPixel > 0)
		{
			SetStreamFormat(DsFindPin.ByCategory(baseFilter2, PinCategory.Capture, 0), width, height, bitsPerPixel);
		}

		hr = graphBuilder.AddFilter(CreateFilter("AQ", sampleGrabber), "AQ");
		CheckResult(hr, "Can't add AQ");

		hr = graphBuilder.AddFilter(CreateFilter("", sampleGrabber), "?");
		CheckResult(hr, "Can't add ?");

		IPin analogInPin = DsFindPin.ByCategory(baseFilter2, PinCategory.AnalogVideoIn, 0);
		// ConnectDirect inserts no intermediate filters, and the null media type lets the pins
		// negotiate any type.
		hr = graphBuilder.ConnectDirect(GetPinByName(baseFilter, "EDtKxNCdfl5C6O99uL"), analogInPin, null);
		CheckResult(hr, "Can not connect pins");

		DsDevice device = FindDevice("FS-L Stream Device", filterGraph);
		hr = graphBuilder.AddSourceFilterForMoniker(device.Mon, null, device.Name, out sourceFilter);
		DsError.ThrowExceptionForHR(hr);

		// The tee branch is built only while capturePin is unset; it becomes the capture pin for
		// the rest of the object's life.
		if (capturePin == null)
		{
			IPin captureOutPin = null;
			IPin teeInputPin = null;
			videoControl = null;
			IBaseFilter smartTee = new SmartTee() as IBaseFilter;
			try
			{
				hr = graphBuilder.AddFilter(smartTee, "Preview SmartTee");
				DsError.ThrowExceptionForHR(hr);
				captureOutPin = DsFindPin.ByCategory(baseFilter2, PinCategory.Capture, 0);
				teeInputPin = DsFindPin.ByDirection(smartTee, PinDirection.Input, 0);
				// Unlike ConnectDirect, Connect may insert converter filters between the two pins.
				hr = graphBuilder.Connect(captureOutPin, teeInputPin);
				DsError.ThrowExceptionForHR(hr);
				capturePin = DsFindPin.ByName(smartTee, "Capture");
				previewPin = DsFindPin.ByName(smartTee, "Preview");
			}
			finally
			{
				if (captureOutPin != null)
				{
					Marshal.ReleaseComObject(captureOutPin);
				}
				if (captureOutPin != teeInputPin)
				{
					Marshal.ReleaseComObject(teeInputPin);
				}
				if (captureOutPin != smartTee)
				{
					Marshal.ReleaseComObject(smartTee);
				}
			}
		}
		// The grabber is restricted to RGB24 before it joins the graph, so its input connection
		// must negotiate that type.
		grabber = (new SampleGrabber() as ISampleGrabber);
		IBaseFilter grabberFilter = grabber as IBaseFilter;
		ConfigureSampleGrabber(grabber);
		grabberInputPin = DsFindPin.ByDirection(grabberFilter, PinDirection.Input, 0);
		// The null renderer discards preview frames so that branch keeps streaming without a
		// display.
		IBaseFilter nullRenderer = new NullRenderer() as IBaseFilter;
		hr = graphBuilder.AddFilter(nullRenderer, "Null Renderer");
		DsError.ThrowExceptionForHR(hr);
		rendererInputPin = DsFindPin.ByDirection(nullRenderer, PinDirection.Input, 0);
		hr = graphBuilder.AddFilter(grabberFilter, "Sample Grabber");
		DsError.ThrowExceptionForHR(hr);
		if (videoControl == null)
		{
			hr = graphBuilder.Connect(capturePin, grabberInputPin);
			DsError.ThrowExceptionForHR(hr);
			hr = graphBuilder.Connect(previewPin, rendererInputPin);
			DsError.ThrowExceptionForHR(hr);
		}
		else
		{
			hr = graphBuilder.Connect(previewPin, rendererInputPin);
			DsError.ThrowExceptionForHR(hr);
			hr = graphBuilder.Connect(capturePin, grabberInputPin);
			DsError.ThrowExceptionForHR(hr);
		}
		// GetConnectedMediaType succeeds only once the grabber's input is connected, so this must
		// follow the connections.
		ReadVideoFormat(grabber);
		IMediaControl mediaControl = graphBuilder as IMediaControl;
		hr = mediaControl.Run();
		DsError.ThrowExceptionForHR(hr);
	}
	finally
	{
		if (grabber != null)
		{
			Marshal.ReleaseComObject(grabber);
			grabber = null;
		}
		if (previewPin != null)
		{
			Marshal.ReleaseComObject(previewPin);
			previewPin = null;
		}
		if (rendererInputPin != null)
		{
			Marshal.ReleaseComObject(rendererInputPin);
			rendererInputPin = null;
		}
		if (grabberInputPin != null)
		{
			Marshal.ReleaseComObject(grabberInputPin);
			grabberInputPin = null;
		}
	}
}

/// <summary>
/// Uses the same source chain as BuildCaptureGraph, but here the grabber sits in line: the second
/// filter's capture output goes into the grabber, and the grabber's output feeds input 0 of the
/// renderer created from rendererClsid. Frames therefore pass through BufferCB on their way to the
/// renderer.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void BuildDeinterlaceGraph(int width, int height, short bitsPerPixel, Control preview)
{
	int hr;
	IPin input0Pin = null;
	IPin input1Pin = null;
	IPin captureOutPin = null;
	ISampleGrabber grabber = null;
	IPin grabberInputPin = null;
	graphBuilder = new FilterGraph() as IFilterGraph2;
	try
	{
		Guid filterGraph = new Guid("{108F647F-CB93-4D07-BA34-59EC3C34A54C}");
		Guid cameraCategory = new Guid("{e5323777-f976-4f5b-9b55-b94699c46e44}");
		Guid rendererClsid = new Guid("{51B4ABF3-748F-4E3B-A276-C828330E926A}");
		IBaseFilter baseFilter = CreateFilter("DFG/USB29", cameraCategory);
		hr = graphBuilder.AddFilter(baseFilter, "Ds.NET Video Capture Source");
		CheckResult(hr, "Can't add Video Capture device");

		IBaseFilter baseFilter2 = CreateFilter("TransForm", filterGraph);
		hr = graphBuilder.AddFilter(baseFilter2, "Ds.NET Smart Tee");
		CheckResult(hr, "Can't add SmartTee");
		// The renderer is created from its COM class id, not through a DirectShowLib wrapper type.
		IBaseFilter renderer = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(rendererClsid));
		hr = graphBuilder.AddFilter(renderer, "Ds.NET VMR9");
		CheckResult(hr, "Could not create filter - VMR9");

		grabber = (new SampleGrabber() as ISampleGrabber);
		IBaseFilter grabberFilter = grabber as IBaseFilter;
		ConfigureSampleGrabber(grabber);
		hr = graphBuilder.AddFilter(grabberFilter, "Sample Grabber");
		CheckResult(hr, "Can't add grabber to graph");
		captureOutPin = DsFindPin.ByCategory(baseFilter2, PinCategory.Capture, 0);
		input0Pin = GetPinByName(renderer, "VMR Input0");
		// GetPinByName throws if the renderer has no pin with this exact name, even though this
		// pin is not connected.
		input1Pin = GetPinByName(renderer, "VMR Input1");

		grabberInputPin = DsFindPin.ByDirection(grabberFilter, PinDirection.Input, 0);
		IPin analogInPin = DsFindPin.ByCategory(baseFilter2, PinCategory.AnalogVideoIn, 0);

		hr = graphBuilder.ConnectDirect(GetPinByName(baseFilter, "EDtKxNCdfl5C6O99uL"), analogInPin, null);
		CheckResult(hr, "Can not connect pins");
		hr = graphBuilder.Connect(captureOutPin, grabberInputPin);
		CheckResult(hr, "Can't connect Video Decompressor to Sample Grabber");

		if (height + width + bitsPerPixel > 0)
		{
			SetStreamFormat(DsFindPin.ByCategory(baseFilter2, PinCategory.Capture, 0), width, height, bitsPerPixel);
		}

		// The grabber's first output pin is looked up inline and connected to the renderer's first
		// input.
		hr = graphBuilder.Connect(DsFindPin.ByDirection(grabberFilter, PinDirection.Output, 0), input0Pin);
		CheckResult(hr, "Can't connect Sample Grabber to VMR9 Input pin");
		ReadVideoFormat(grabber);

		IMediaControl mediaControl = graphBuilder as IMediaControl;
		hr = mediaControl.Run();
		DsError.ThrowExceptionForHR(hr);
	}
	finally
	{
		if (grabber != null)
		{
			Marshal.ReleaseComObject(grabber);
			grabber = null;
		}
		if (input0Pin != null)
		{
			Marshal.ReleaseComObject(input0Pin);
			input0Pin = null;
		}
		if (input1Pin != null)
		{
			Marshal.ReleaseComObject(input1Pin);
			input1Pin = null;
		}
		if (captureOutPin != null)
		{
			Marshal.ReleaseComObject(captureOutPin);
			captureOutPin = null;
		}
	}
}

/// <summary>
/// Accepts only a VideoInfo format block. The stride is width × bytes per pixel with no row
/// padding, so 720 pixels at 24 bits gives 720 × 3 = 2160. The media type's memory is freed once
/// the values are read.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ReadVideoFormat(ISampleGrabber grabber)
{
	int hr = 0;
	AMMediaType aMMediaType = new AMMediaType();
	hr = grabber.GetConnectedMediaType(aMMediaType);
	DsError.ThrowExceptionForHR(hr);
	if ((aMMediaType.formatType != FormatType.VideoInfo) || (aMMediaType.formatPtr == IntPtr.Zero))
	{
		throw new NotSupportedException("Unknown Grabber Media Format");
	}
	VideoInfoHeader videoInfoHeader = (VideoInfoHeader)Marshal.PtrToStructure(aMMediaType.formatPtr, typeof(VideoInfoHeader));
	this.videoWidth = videoInfoHeader.BmiHeader.Width;
	this.videoHeight = videoInfoHeader.BmiHeader.Height;
	this.stride = this.videoWidth * (videoInfoHeader.BmiHeader.BitCount / 8);
	DsUtils.FreeAMMediaType(aMMediaType);
	aMMediaType = null;
}

/// <summary>
/// Limits the grabber to RGB24 video and registers this object; the second argument 1 selects
/// BufferCB, and 0 would have selected SampleCB.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void ConfigureSampleGrabber(ISampleGrabber grabber)
{
	int hr = 0;
	AMMediaType aMMediaType = new AMMediaType();
	aMMediaType.majorType = MediaType.Video;
	aMMediaType.subType = MediaSubType.RGB24;
	aMMediaType.formatType = FormatType.VideoInfo;
	hr = grabber.SetMediaType(aMMediaType);
	DsError.ThrowExceptionForHR(hr);
	DsUtils.FreeAMMediaType(aMMediaType);
	aMMediaType = null;
	hr = grabber.SetCallback(this, 1);
	DsError.ThrowExceptionForHR(hr);
}

/// <summary>
/// Reads the pin's current format, overwrites only the positive values and writes it back. For
/// example, (640, 0, 0) changes the width and keeps the height and bit depth. The media type is
/// freed whether SetFormat succeeds or throws.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SetStreamFormat(IPin pin, int width, int height, short bitsPerPixel)
{
	if (height + width + bitsPerPixel > 0)
	{
		int hr = 0;
		IAMStreamConfig iAMStreamConfig = pin as IAMStreamConfig;
		hr = iAMStreamConfig.GetFormat(out AMMediaType ppmt);
		DsError.ThrowExceptionForHR(hr);
		try
		{
			VideoInfoHeader videoInfoHeader = new VideoInfoHeader();
			Marshal.PtrToStructure(ppmt.formatPtr, videoInfoHeader);
			if (width > 0)
			{
				videoInfoHeader.BmiHeader.Width = width;
			}
			if (height > 0)
			{
				videoInfoHeader.BmiHeader.Height = height;
			}
			if (bitsPerPixel > 0)
			{
				videoInfoHeader.BmiHeader.BitCount = bitsPerPixel;
			}
			// fDeleteOld is false because the block is overwritten in place and nothing inside it
			// must be freed first.
			Marshal.StructureToPtr(videoInfoHeader, ppmt.formatPtr, fDeleteOld: false);
			hr = iAMStreamConfig.SetFormat(ppmt);
			DsError.ThrowExceptionForHR(hr);
		}
		finally
		{
			DsUtils.FreeAMMediaType(ppmt);
			ppmt = null;
		}
	}
}

/// <summary>
/// The graph is stopped first so streaming, and with it BufferCB, ends before the references are
/// dropped; errors from Stop are ignored so the releases still run.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CloseInterfaces()
{
	try
	{
		if (graphBuilder != null)
		{
			IMediaControl mediaControl = graphBuilder as IMediaControl;
			mediaControl.Stop();
		}
	}
	catch (Exception)
	{
	}
	if (graphBuilder != null)
	{
		Marshal.ReleaseComObject(graphBuilder);
		graphBuilder = null;
	}
	if (videoControl != null)
	{
		Marshal.ReleaseComObject(videoControl);
		videoControl = null;
	}
	if (capturePin != null)
	{
		Marshal.ReleaseComObject(capturePin);
		capturePin = null;
	}
}

/// <summary>
/// Waits up to 3 s while StopRecording holds the gate closed and throws on timeout; otherwise it
/// draws the frame unscaled at the origin of aviFrame and appends it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AddRecordingFrame(Bitmap frame)
{
	if (!writerReady.WaitOne(3000, false))
	{
		throw new Exception("Timeout waiting to add frame");
	}
	// aviFrame is null when no recording is open, so live frames are then skipped here. The lock
	// keeps StopRecording from closing the writer while a frame is being added.
	lock (writerReady)
	if (aviFrame != null)
	{
		frameWritten.Reset();
		Graphics graphics = Graphics.FromImage(aviFrame);
		graphics.DrawImageUnscaled(frame, 0, 0);
		graphics.Dispose();
		aviWriter.AddFrame();
		frameWritten.Set();
	}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private string GetTimestamp()
{
	// Digits only, from the year down to ten-thousandths of a second, so file names sort by start
	// time.
	return DateTime.Now.ToString("yyyyMMddHHmmssffff");
}

/// <summary>
/// The file name is the folder plus a timestamp, with no extension added here. The writer is opened
/// at 25 frames per second using the configured size, which may differ from the negotiated frame
/// size.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void StartRecording(string folder)
{
	folder = EnsureTrailingBackslash(folder);
	recordingPath = folder + GetTimestamp();
	aviWriter = new AviWriter();
	aviFrame = aviWriter.Open(recordingPath, 25u, settings.Width, settings.Height);
}

/// <summary>
/// Strips every trailing backslash and then adds exactly one, so "out\\\\" becomes "out\\" and an
/// empty string becomes "\\".
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private string EnsureTrailingBackslash(string path)
{
	path = path.TrimEnd('\\');
	path += "\\";
	return path;
}

/// <summary>
/// Returns the finished file's path, or null when no recording was open; the wait first ensures
/// that a started frame write has completed.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string StopRecording()
{
	if (aviWriter != null)
	{
		if (!frameWritten.WaitOne(3000, false))
		{
			throw new Exception("Timeout waiting to finish");
		}
		// Resetting writerReady holds AddRecordingFrame back while the writer closes, and the lock
		// waits for a frame already past that point. Frames arriving in that window wait, then
		// find aviFrame null and are dropped.
		writerReady.Reset();
		lock (writerReady)
		{
			aviWriter.Close();
			aviWriter = null;
			aviFrame = null;
		}
		// Reopens the gate so later live frames reach AddRecordingFrame again, where they are
		// skipped because aviFrame is null.
		writerReady.Set();
		return recordingPath;
	}
	return null;
}

/// <summary>
/// Places the video window at the origin with the given size; nothing happens before a graph
/// exists.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void ResizeVideoWindow(Size size)
{
	if (graphBuilder != null)
	{
		IVideoWindow videoWindow = graphBuilder as IVideoWindow;
		videoWindow.SetWindowPosition(0, 0, size.Width, size.Height);
	}
}

/// <summary>
/// Wraps the snapshot memory in a 24-bit bitmap without copying and draws the border onto it; if
/// drawing the border fails, the bare frame is returned.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Bitmap CaptureSnapshot()
{
	IntPtr data = IntPtr.Zero;
	data = this.GrabSnapshotBuffer();
	Bitmap bitmap = new Bitmap(this.GetFrameWidth(), this.GetFrameHeight(), this.GetFrameStride(), PixelFormat.Format24bppRgb, data);
	try
	{
		Bitmap border = GetBorderImage(settings.Width, settings.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		graphics.DrawImageUnscaled(border, 0, 0);
		border.Dispose();
		graphics.Dispose();
	}
	catch (Exception ex)
	{
		Trace.WriteLine("Fehler beim der Speicherung mit border. Meldung: " + ex.Message + "Versuch ohne rechteck");
	}
	return bitmap;
}

/// <summary>
/// Stops and releases the graph, then closes pictureReady; the other events are not closed here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void Dispose()
{
	CloseInterfaces();
	if (pictureReady != null)
	{
		pictureReady.Close();
	}
}

/// <summary>
/// Not selected by ConfigureSampleGrabber; it only releases the sample and reports success.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
int ISampleGrabberCB.SampleCB(double sampleTime, IMediaSample sample)
{
	Marshal.ReleaseComObject(sample);
	return 0;
}

/// <summary>
/// A pending snapshot request is served first, then the frame is copied into a fresh live buffer.
/// The border is drawn onto that live image before it goes to the recorder and to the preview
/// control.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
int ISampleGrabberCB.BufferCB(double sampleTime, IntPtr buffer, int bufferLength)
{
	if (this.wantOneFrame)
	{
		// The flag is cleared before the copy so a second frame cannot also be taken for the same
		// request.
		this.wantOneFrame = false;
		CopyMemory(this.snapshotBuffer, buffer, bufferLength);
		pictureReady.Set();
	}

	if (liveBuffer != IntPtr.Zero)
	{
		Marshal.FreeCoTaskMem(liveBuffer);
	}
	// The size comes from the negotiated stride and height, while the copy uses the grabber's
	// bufferLength.
	liveBuffer = Marshal.AllocCoTaskMem(Math.Abs(this.stride) * this.videoHeight);
	CopyMemory(liveBuffer, buffer, bufferLength);

	liveImage = new Bitmap(this.GetFrameWidth(), this.GetFrameHeight(), this.GetFrameStride(), PixelFormat.Format24bppRgb, liveBuffer);
	Graphics graphics= 	Graphics.FromImage(liveImage);

	// The border is drawn before recording, so recorded frames carry it as well.
	graphics.DrawImageUnscaled(borderImage, 0, 0);
	graphics.Dispose();
	AddRecordingFrame(liveImage);
	((VideoBox)previewControl).LiveViewImage = liveImage;

	// Returning 0 (S_OK) lets the grabber keep delivering frames.
	return 0;
}
	}
}
