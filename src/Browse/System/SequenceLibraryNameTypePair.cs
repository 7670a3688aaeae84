/*
 * Adds parse entry points that pass the base class a fixed file type and a factory lambda, so
 * parsed results are created as this derived type.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    using Data;
    using Browse.Enums;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class SequenceLibraryNameTypePair : SequenceLibraryNameTypePairBase
    {
        public SequenceLibraryNameTypePair(SequenceLibraryType type, string name)
            : base(type, name)
        {
        }

        public static bool TryParse(Rpr rpr, out SequenceLibraryNameTypePair nameTypePair)
        {
            // TryParse and Parse pass the same file type and factory, so a change to either should
            // be made in both.
            return TryParse(FileType.FCSSequenceLibraryMeta, rpr, (type, name) => new SequenceLibraryNameTypePair(type, name), out nameTypePair);
        }

        public static SequenceLibraryNameTypePair Parse(Rpr rpr)
        {
            return Parse(FileType.FCSSequenceLibraryMeta, rpr, (type, name) => new SequenceLibraryNameTypePair(type, name));
        }
    }
}
