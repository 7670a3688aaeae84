using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    /// <summary>
    /// Only SCSIDefineConfigurationCache is listed as a known type. The output member is declared
    /// with its concrete class rather than an interface, so it needs no entry.
    /// </summary>
    [DataContract]
    [KnownType(typeof(SCSIDefineConfigurationCache))]
    public class SCSIDefineConfigurationPackage : ISCSIDefineConfigurationPackage
    {
        /// <summary>
        /// The keys are interface-typed IDefineType values, so lookups in this map depend on how
        /// the key implementations define equality.
        /// </summary>
        [DataMember]
        public IDictionary<IDefineType, ISCSIDefineConfigurationCache> SCSIDefineConfigurations
        {
            get;
            private set;
        }

        [DataMember]
        public SCSIDefineOutputConfigurationCache SCSIDefineOutputConfigurationCache
        {
            get;
            private set;
        }

        public SCSIDefineConfigurationPackage(IDictionary<IDefineType, ISCSIDefineConfigurationCache> scsIDefineConfigurations, SCSIDefineOutputConfigurationCache scsIDefineOutputConfiguration)
        {
            ArgumentChecker.CheckNull(scsIDefineConfigurations, "scsIDefineConfigurations");
            ArgumentChecker.CheckNull(scsIDefineOutputConfiguration, "scsIDefineOutputConfiguration");

            this.SCSIDefineConfigurations = scsIDefineConfigurations;
            this.SCSIDefineOutputConfigurationCache = scsIDefineOutputConfiguration;
        }
    }
}
