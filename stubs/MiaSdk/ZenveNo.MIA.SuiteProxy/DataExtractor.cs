// Stand-in for the database shell's row helper (ZenveNo.MIA.SuiteProxy.Common.DataExtractor): the
// raw rows the shell's List methods return are a DataTable whose first column holds the ids.
using System;
using System.Data;

namespace ZenveNo.MIA.SuiteProxy.Common
{
    public static class DataExtractor
    {
        /// <summary>
        /// The first column of every row, as ids.
        /// </summary>
        public static int[] GetRow(object rows)
        {
            DataTable table = (DataTable)rows;
            int[] ids = new int[table.Rows.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = Convert.ToInt32(table.Rows[i][0]);
            }
            return ids;
        }
    }
}
