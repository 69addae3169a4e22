using CalrodorHardwareControl;

namespace App.Hardware.WaveFile
{
  internal partial class WaveFileControl
  {
    public WaveFileControl(CalrodorDevice device)
      : base(device.connection)
    {
      this.device = device;
      // Until sound is set the buffer has length 0, not null.
      this.soundBuffer = new byte[0];
    }
  }
}
