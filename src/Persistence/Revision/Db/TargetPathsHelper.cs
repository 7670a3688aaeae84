using System;
using System.Collections.Generic;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db {

    /// <summary>
    /// This class is providing methods to support the processing of the specified path list.
    /// </summary>
    public static class TargetPathsHelper {
        /// <summary>
        /// Reduces the overlap of the specified path list.
        /// </summary>
        /// <param name="paths">the collection to be target.</param>
        /// <param name="isRecursive">true to process recursively; otherwise, false.</param>
        /// <returns>the reduced collection.</returns>
        /// <exception cref="ArgumentNullException">thrown when the specified param is null.</exception>
        /// <exception cref="ArgumentException">thrown when it is contain null.</exception>
        public static IEnumerable<Rpr> ReduceTargetOverlap(IEnumerable<Rpr> paths, bool isRecursive) {
            if (paths == null) {
                throw new ArgumentNullException(nameof(paths));
            }
            // A set drops repeated paths, so the result never holds the same path twice, and its
            // order is not the input order.
            var reducedPaths = new HashSet<Rpr>();
            foreach (var path in paths) {
                // Null entries are rejected only up to the point where an empty recursive path
                // stops the loop.
                if (path == null) {
                    throw new ArgumentException($"{nameof(paths)} contain null", nameof(paths));
                }
                // An empty relative path read recursively covers every other path, so the result
                // is emptied and returned as an empty set; any null met later in the input is then
                // not reported.
                if (string.IsNullOrEmpty(value: path.RelativePath) && isRecursive) {
                    reducedPaths.Clear();
                    break;
                }
                if (!reducedPaths.Contains(item: path)) {
                    reducedPaths.Add(item: path);
                }
            }
            return reducedPaths;
        }
    }
}
