/*
 * Sorts sessions newest first: Compare swaps its arguments when calling DateTime.Compare, so a
 * later CreateDate comes before an earlier one and equal dates compare as zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ZenveNo.DatabaseInterface;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter
{
    public class SessionReverseComparer : IComparer<ISession>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Compare(ISession x, ISession y)
        {
            return DateTime.Compare(y.CreateDate, x.CreateDate);
        }
    }
}
