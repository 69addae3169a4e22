/*
 * Device-sync contracts. Clinic contact details are read and written through bool-returning Read
 * and Write. Combined sessions yield their sessions and process data for a device and side. An
 * ordered list of combined protocols is loaded, saved, and edited by name and index, and each
 * protocol collects protocols and tests and reports whether its changes are saved.
 */
using System;
using System.Collections.Generic;
using ZenveNo.DatabaseInterface;
namespace ZenveNo.GeneralHardware.DeviceSync
{
  public interface IClinicInformation
  {
    string Name { get; set; }
    string Address { get; set; }
    string Postcode { get; set; }
    string County { get; set; }
    string Fax { get; set; }
    string Phone { get; set; }
    string No { get; set; }
    string City { get; set; }
    string Country { get; set; }
    string Web { get; set; }
    string Email { get; set; }

    bool Read();
    bool Write();
  }
  public interface ICombinedSession
  {
    string ProtocolName { get; }
    DateTime CreateDate { get; }
    IEnumerable<ISession> ReadSessions();
    Side Side { get; }
    void ProcessData(IDeviceSync device, Side side);
  }

  public interface ICombinedProtocolList
  {
    int Count { get; }
    void Load();
    bool Contains(string name);
    ICombinedProtocol NewCombinedProtocol(string name);
    /// <summary>
    /// Removal and Swap go by index, while Contains and NewCombinedProtocol go by name.
    /// </summary>
    void RemoveCombinedProtocol(int index);
    void Swap(int combinedProtocol1Index, int combinedProtocol2Index);
    void Save();
    IEnumerable<ICombinedProtocol> Protocols { get; }
  }

  public interface ICombinedProtocol
  {
    string Name { get; set; }
    bool ChangesSaved { get; }
    IProtocol AddProtocol(ModuleId moduleId);
    /// <summary>
    /// Takes an explicit index, so the caller chooses the test's position.
    /// </summary>
    void AddTest(ITestSetup testSetup, int idx);
    IList<IProtocol> Protocols { get; }
    void Delete();
  }
}
