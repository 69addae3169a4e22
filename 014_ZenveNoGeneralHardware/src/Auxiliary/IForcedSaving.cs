/*
 * Exposes a single read-write ForceSavings switch.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IForcedSaving
  {
    bool ForceSavings { get; set; }
  }
}
