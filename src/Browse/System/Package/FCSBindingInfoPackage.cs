/*
 * Bundles one FCS system binding cache and one drawing sheet property cache into a single
 * serializable package. Both are stored as passed, with no null check, so either member may be
 * null on the wire.
 */
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// There is one KnownType entry for each interface-typed member, so the serializer can write
    /// and read each concrete cache class.
    /// </summary>
    [DataContract]
    [KnownType(typeof(FCSSystemBindingInfoCache))]
    [KnownType(typeof(FCSDrawingSheetPropertyInfoCache))]
    public class FCSBindingInfoPackage : IFCSBindingInfoPackage
    {
        [DataMember]
        public IFCSSystemBindingInfoCache FCSSystemBinding { get; private set; }

        [DataMember]
        public IFCSDrawingSheetPropertyInfoCache FCSDrawingSheetProperty { get; private set; }

        public FCSBindingInfoPackage(IFCSSystemBindingInfoCache fcsSystemBinding, IFCSDrawingSheetPropertyInfoCache fcsDrawingSheetProperty)
        {
            this.FCSSystemBinding = fcsSystemBinding;
            this.FCSDrawingSheetProperty = fcsDrawingSheetProperty;
        }
    }
}
