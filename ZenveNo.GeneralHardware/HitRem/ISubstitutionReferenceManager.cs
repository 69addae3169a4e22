using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// Substitution references kept per input and output transducer.
  /// </summary>
  public interface ISubstitutionReferenceManager
  {
    /// <summary>
    /// SignalType here is the HitRem stimulus enum of this namespace, not the audiometer
    /// SignalType. Signal, frequencies and label match those passed to StoreReference.
    /// </summary>
    bool HasAllSignals(InputTransducer input, OutputTransducer output, SignalType signal, IEnumerable<int> frequencies, string label);
    void DeleteSubstitutionReference(InputTransducer input, OutputTransducer output);
    void DeleteSubstitutionReference();
    void StoreReference(InputTransducer input, OutputTransducer output, byte[] data, SignalType signal, IEnumerable<int> frequencies, string label, double level);
    byte[] GetReferenceData(InputTransducer input, OutputTransducer output);
    byte[] FindReferenceData(InputTransducer input, OutputTransducer output);
    double GetReferenceLevel(InputTransducer input, OutputTransducer output, SignalType signal, string label);
  }
}
