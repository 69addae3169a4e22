/*
 * Internal numeric codes for the Landetor downloader: device command identifiers, DSP image kinds,
 * and parameter values that choose MCU or DSP program flash.
 */
namespace ZenveNo.CodeDownloader.Landetor
{
    internal enum Command : int
    {
        SendWriteMemory    = 0x8000,
        SetReset           = 0x0400,
        SetWriteMemoryInit = 0x0405,
        SetWriteMemoryEnd  = 0x0406,
        GetVersionNumbers  = 0x0802,

        GetDspVersionStructure = 0x0631,
        EventDspVersionStructure = 0x9202,
    }

    internal enum DspCodeType : int
    {
        Unknown = 0,
        /// <summary>
        /// Numbered implicitly after Unknown = 0, so DSP1 is 1 and DSP2 is 2.
        /// </summary>
        DSP1,
        DSP2,
    }

    internal enum ParameterValues : int
    {
        McuProgramFlash     = 0x0001,
        Dsp1ProgramFlash    = 0x0002,
        Dsp2ProgramFlash    = 0x0003,
    }
}
