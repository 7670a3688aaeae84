/*
 * Serializable description of a target system, made of its ProjectType and a free-form version
 * string.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    [DataContract]
    public class TargetSystemMeta
    {
        [DataMember]
        public ProjectType Type { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
