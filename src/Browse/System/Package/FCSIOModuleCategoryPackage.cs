/*
 * Serializable package for a sequence of FCS I/O module category caches. Its only state is that
 * sequence, set once in the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// FCSIOModuleCategoryPackage package class for data transfer (Server to Client)
    /// </summary>
    [DataContract]
    [KnownType(typeof(FCSIOModuleCategoryCache))]
    public class FCSIOModuleCategoryPackage : IFCSIOModuleCategoryPackage
    {
        [DataMember]
        public IEnumerable<IFCSIOModuleCategoryCache> FCSIOModuleCategoryCaches { get; private set; }

        /// <summary>
        /// Stores the argument without copying or validating it, so later changes to a mutable
        /// source collection show up in what gets serialized.
        /// </summary>
        public FCSIOModuleCategoryPackage(IEnumerable<IFCSIOModuleCategoryCache> fcsIOModuleCategoryCaches)
        {
            this.FCSIOModuleCategoryCaches = fcsIOModuleCategoryCaches;
        }
    }
}
