/*
 * Collects the distinct non-null ColumnInCapitals values of the given column infos into a HashSet.
 * Entries whose ColumnInCapitals is null are skipped, and duplicates collapse under ColumnInfo
 * equality.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
   internal static class ColumnInfoHelper
   {
      internal static HashSet<ColumnInfo> CreateCellInCapitalsColumnInfoHashSet(IEnumerable<ColumnInfo> columnInfoList)
      {
         var hashSet = new HashSet<ColumnInfo>();

         foreach (var columnInfo in columnInfoList)
         {
            if (columnInfo.ColumnInCapitals != null)
            {
               hashSet.Add(columnInfo.ColumnInCapitals);
            }
         }

         return hashSet;
      }

   }
}
