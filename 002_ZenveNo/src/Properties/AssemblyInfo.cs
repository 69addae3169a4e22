using System.Runtime.CompilerServices;

// The launcher the loader names (AffinitySuiteMiaLauncher.SuiteModule) wraps the shell's objects in
// this part's internal adapters, as the module of the shell it was built beside.
[assembly: InternalsVisibleTo("AffinitySuiteMiaLauncher")]
