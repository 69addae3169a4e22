/*
 * Supplies sound to the device on demand. Once connected, the device's sound-request event calls
 * OnSoundRequested, which fills a reusable buffer from the registered RequestSound callback, or
 * with zeros, and writes the requested byte count to the event stream. Gain goes to the device as
 * one command, and a device flag switches playback on and off.
 */
using System.IO;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using CalrodorHardwareControl;
using Communication;

namespace App.Hardware.WaveFile
{
    using CommandCode;

  internal partial class WaveFileControl : HardwareConnection, IWaveFileControl
  {
    private CalrodorDevice device;
    private RequestSoundDelegate requestSound;
    private byte[] soundBuffer;
    private double gain;

    public double Gain
    {
      get
      {
        return this.gain;
      }
      set
      {
        Parameters parameters = new Parameters();
        parameters.Write<float>(value);
        parameters.Write<float>(value);
        // The same value goes in both slots, and the field is set only after sending, so a send
        // that throws leaves Gain unchanged.
        this.connection.SendParameters((CommandCode) 1584, ref parameters);
        this.gain = value;
      }
    }

    public void SetIndividualGain(double leftGain, double rightGain)
    {
      Parameters parameters = new Parameters();
      // Right is written before left, and the gain field is not updated, so Gain keeps returning
      // its previous value.
      parameters.Write<float>(rightGain);
      parameters.Write<float>(leftGain);
      this.connection.SendParameters((CommandCode) 1584, ref parameters);
    }

    public void Start()
    {
      this.device.SetFlag((ControlFlags) 4, true);
    }

    public void Stop()
    {
      this.device.SetFlag((ControlFlags) 4, false);
    }

    public RequestSoundDelegate RequestSound
    {
      set
      {
        this.requestSound = value;
      }
    }

    public override void Connect()
    {
      this.Gain = 1.0;
      this.Stop();
      // Gain is reset and playback stopped before the event handler is registered.
      this.connection.GetCommunication().SetEventReceiver(20992, new NewRealtimeEventDelegate(this.OnSoundRequested));
    }

    public override void Disconnect(bool stop)
    {
      if (this.connection.GetCommunication() != null)
        this.connection.GetCommunication().SetEventReceiver(20992, (NewRealtimeEventDelegate) null);
      if (!stop)
        return;
      this.Stop();
    }

    private void OnSoundRequested(ushort eventId, ref Parameters parameters, Stream stream, int count)
    {
      int length = parameters.ReadInt16();
      // The buffer only grows: a request for 512 bytes after one for 1024 reuses the 1024-byte
      // buffer.
      if (this.soundBuffer.Length < length)
        this.soundBuffer = new byte[length];
      if (this.requestSound != null)
        this.requestSound(this.soundBuffer);
      else
        this.ClearBuffer();
      // Only the first length bytes go out, even when the callback was given a longer buffer.
      stream.Write(this.soundBuffer, 0, length);
    }

    private void ClearBuffer()
    {
      for (int index = 0; index < this.soundBuffer.Length; ++index)
        this.soundBuffer[index] = 0;
    }
  }
}
