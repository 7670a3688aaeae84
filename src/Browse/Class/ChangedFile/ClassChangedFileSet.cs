namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using global::System;
    using global::System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

    /// <summary>
    /// Class changed file set.
    /// </summary>
    public class ClassChangedFileSet : IClassChangedFileSet
    {
        /// <summary>
        /// Ordered routes: each predicate tests the path and the first match wins.
        /// </summary>
        private IList<Tuple<Func<Rpr, bool>, IChangedFileSet>> changedFileSetList;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassChangedFileSet" /> class.
        /// </summary>
        public ClassChangedFileSet()
        {
            this.Module = new ClassChangedFileInfoHolder();
            this.Node = new ClassNodeChangedFileSet();
            this.GroupModule = new GroupClassModuleChangedFileSet();

            // Order matters: a path satisfying more than one predicate goes only to the first set,
            // so module paths take precedence over node and group paths.
            this.changedFileSetList = new List<Tuple<Func<Rpr, bool>, IChangedFileSet>>() 
            {
                new Tuple<Func<Rpr, bool>, IChangedFileSet>(rpr => rpr.IndicatesClassModule(), this.Module),
                new Tuple<Func<Rpr, bool>, IChangedFileSet>(rpr => rpr.IndicatesClassNode(), this.Node),
                new Tuple<Func<Rpr, bool>, IChangedFileSet>(rpr => rpr.IndicatesGroupClassModule(), this.GroupModule)
            };
        }

        /// <summary>
        /// Gets changed file information of class module.
        /// </summary>
        public ClassChangedFileInfoHolder Module { get; private set; }

        /// <summary>
        /// Gets changed file information of class node.
        /// </summary>
        public ClassNodeChangedFileSet Node { get; private set; }

        /// <summary>
        /// Gets changed file information of group class module.
        /// </summary>
        public GroupClassModuleChangedFileSet GroupModule { get; private set; }

        /// <summary>
        /// Register changed file.
        /// </summary>
        /// <param name="changedFile">Repository entry info included by changed file.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile"/> is null.</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
            {
                throw new ArgumentNullException(nameof(changedFile));
            }

            foreach (var each in this.changedFileSetList)
            {
                // Paths matching no predicate are ignored without error.
                if (each.Item1(changedFile.Path) == true)
                {
                    each.Item2.Register(changedFile);
                    break;
                }
            }
        }
    }
}
