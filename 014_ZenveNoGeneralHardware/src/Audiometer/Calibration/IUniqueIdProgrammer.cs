/*
 * One operation that programs the cable attached to a given output.
 */
namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface IUniqueIdProgrammer
  {
    void ProgramCable(OutputTransducer outputTransducer);
  }
}
