/*
 * Reports whether edit features are enabled by checking for a file at a path built from the shared
 * path singleton, caching the answer after the first check.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace ZALNERO.VO.Common
{
    public static class DecoupledSettings
    {
        static bool? editFeaturesEnabled = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEditFeaturesEnabled()
        {
            if (editFeaturesEnabled == null)
            {
                try
                {
                    // A null path returns false without caching, so later calls check again.
                    if (PathSingleton.Instance.Path == null)
                        return false;

                    editFeaturesEnabled = File.Exists(PathSingleton.Instance.Path + StringTable.StringLookup.Get(0));
                }
                catch
                {
                    // Any failure while checking is cached as disabled.
                    editFeaturesEnabled = false;
                }
            }

            return editFeaturesEnabled.Value;
        }
    }
}
