using System.Runtime.CompilerServices;

// The tests reach the axis scaler (internal), the one piece of the chart that runs without WPF.
[assembly: InternalsVisibleTo("Suite.Tests")]
