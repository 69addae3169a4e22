/*
 * Callbacks for a microphone gain result, and for a range error with its limit.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.Calibration
{
  public delegate void MichrophoneResultDelegate(double gain);
  public delegate void MichrophoneRangeDelegate(ErrorRange errorRange, double limit);
}
