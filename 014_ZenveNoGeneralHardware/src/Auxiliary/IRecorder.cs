/*
 * Picks an input from the listed names and holds a DataStream and a Level. Start and Stop control
 * recording, alongside a VuMeterActivated switch and a VU data event.
 */
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IRecorder
  {
    IList<string> GetAvailebelInputs();
    string Input { get; set; }
    Stream DataStream { get; set; }
    int Level { get; set; }
    void Start();
    void Stop();
    bool VuMeterActivated { get; set; }
    event VuMeterDataDelegate VuMeterDataReady;
  }
}
