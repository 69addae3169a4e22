using System.Reflection;
using System.Runtime.CompilerServices;

// The unit's control reads the product name of the library that creates it.
[assembly: AssemblyProduct("Suite")]
[assembly: InternalsVisibleTo("Suite.Tests")]
