/*
 * Wraps a sequence of SCS I/O module category caches for data transfer, with
 * SCSIOModuleCategoryCache registered as the known element type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(SCSIOModuleCategoryCache))]
    public class SCSIOModuleCategoryPackage : ISCSIOModuleCategoryPackage
    {
        [DataMember]
        public IEnumerable<ISCSIOModuleCategoryCache> SCSIOModuleCategoryCaches { get; private set; }

        /// <summary>
        /// Stores the sequence by reference, without a null check.
        /// </summary>
        public SCSIOModuleCategoryPackage(IEnumerable<ISCSIOModuleCategoryCache> scsIOModuleCategoryCaches)
        {
            this.SCSIOModuleCategoryCaches = scsIOModuleCategoryCaches;
        }
    }
}
