using System.Collections.Generic;

namespace Audiometer.Device
{
    /// <summary>
    /// The feature-name table GetFeatureSupported builds on first use.
    /// </summary>
    internal static class FeatureCache
    {
        internal static Dictionary<string, int> entries;
    }
}
