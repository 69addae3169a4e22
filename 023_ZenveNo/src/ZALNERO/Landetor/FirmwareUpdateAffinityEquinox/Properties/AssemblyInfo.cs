using System.Runtime.CompilerServices;

// Part 023's Main (programs/FirmwareUpdate) hands the library's internal resource manager to the
// internal LandetorHardware; its tests reach the same classes.
[assembly: InternalsVisibleTo("FirmwareUpdate")]
[assembly: InternalsVisibleTo("Suite.Tests")]
