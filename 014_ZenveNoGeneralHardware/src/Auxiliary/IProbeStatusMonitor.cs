/*
 * Monitors the probe using a tone or click type with a set frequency and level. Start and Stop
 * control it, and events report probe status, probe data and shoulder box status.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IProbeStatusMonitor
  {
    ProbeStatusType Type { get; set; }
    bool IsRunning { get; }
    void Start();
    void Stop();
    bool ProbeConnected { get; }
    bool ShoulderBoxConnected { get; }
    ShoulderBoxStatus ShoulderBoxStatus { get; }
    int Frequency { get; set; }
    double Level { get; set; }
    event ProbeStatusDelegate ProbeStatusEvent;
    event ProbeDataReadyDelegate ProbeDataReady;
    event ShoulderBoxStatusDelegate ShoulderBoxStatusEvent;
  }
}
