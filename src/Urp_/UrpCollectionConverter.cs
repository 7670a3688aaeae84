/*
 * Rekeys an Rpr-keyed dictionary by Urp, building each Urp from its key's relative path; the value
 * lists are kept, not copied.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public static class UrpCollectionConverter
    {
        public static Dictionary<Urp,IEnumerable<T>> Convert<T>(IDictionary<Rpr,List<T>> source,IUrpHelper urpHelper)
        {
            var d = new Dictionary<Urp, IEnumerable<T>>();
            foreach (var pair in source)
            {
                // Uses the indexer rather than Add, so if two keys give equal Urps, the later pair
                // overwrites the earlier one.
                d[urpHelper.CreateUrp(pair.Key.RelativePath)] = pair.Value;
            }
            return d;
        }
    }
}
