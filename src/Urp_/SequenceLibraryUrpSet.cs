/*
 * Pairs a sequence library file with its meta file under a Root Urp given by the caller. Both file
 * paths come from PathCreator and become Urps through the IUrpHelper.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SequenceLibraryUrpSet : ISequenceLibraryUrpSet
    {
        private IUrpHelper urpHelper_;

        public Urp Root { get; private set; }
        /// <summary>
        /// Meta comes first in the returned list, although the constructor builds SequenceLibrary
        /// first; Root is not included.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            return new List<Urp>() {
                    SequenceLibraryMeta,
                    SequenceLibrary,
                };
        }

        public Urp SequenceLibraryMeta { get; private set; }
        public Urp SequenceLibrary { get; private set; }

        public SequenceLibraryUrpSet(IUrpHelper urpHelper,Urp root, string sequenceLibraryName)
        {
            ArgumentChecker.CheckNull(urpHelper, nameof(urpHelper));
            ArgumentChecker.CheckNull(root, nameof(root));
            ArgumentChecker.CheckNullOrEmpty(sequenceLibraryName, nameof(sequenceLibraryName));
            // Root is kept as the given object, not rebuilt through urpHelper.
            Root = root;
            SequenceLibrary = urpHelper.CreateUrp(PathCreator.File.CreateSequenceLibraryFilePath(root.RelativePath, sequenceLibraryName).RelativePath);
            SequenceLibraryMeta = urpHelper.CreateUrp(PathCreator.File.CreateSequenceLibraryMetaFilePath(root.RelativePath, sequenceLibraryName).RelativePath);
        }
    }
}
