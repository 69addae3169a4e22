// Stand-in for the database shell's plug-in attribute (ZenveNo.MIA.Shell.ModuleTypeAttribute): the
// shell finds its module loaders by it.
using System;

namespace ZenveNo.MIA.Shell
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleTypeAttribute : Attribute
    {
        public string Product { get; set; }

        public string Manufacturer { get; set; }

        public string FrameworkVersion { get; set; }

        public int Priority { get; set; }

        public string Version { get; set; }
    }
}
