/*
 * Serializable cache node that collects named IO module entries, filled through Register and read
 * back through GetChildren. It has the same shape as the FCS node type but keeps a single
 * dictionary. The KnownType attribute lets the serializer rebuild the concrete entry class behind
 * the interface values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    [DataContract]
    [KnownType(typeof(SCSIOModuleInfoCache))]
    public class SCSIOModuleNodeCache : ISCSIOModuleNodeCache
    {
        /// <summary>
        /// This field is private yet serialized under a fixed name, so GetChildren is the only way
        /// to read it.
        /// </summary>
        [DataMember(Name = "IOModuleInfos")]
        private IDictionary<string, ISCSIOModuleInfoCache> IOModuleInfos;

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public bool HasNodePropertyFile { get; private set; }

        // [備考]キャッシュ時、生成途中で終了することがあるが、そのときはnullをセットする。
        // 理由は未生成を示すため。文字列の有無でなくnullの有無で判断する
        [DataMember]
        public string GenerationStatus { get; set; }

        public SCSIOModuleNodeCache(string name) : this(name, false)
        {
        }

        public SCSIOModuleNodeCache(string name, bool hasNodePropertyFile)
        {
            Name = name;
            HasNodePropertyFile = hasNodePropertyFile;
            GenerationStatus = null;
            IOModuleInfos = new Dictionary<string, ISCSIOModuleInfoCache>();
        }

        public IEnumerable<ISCSIOModuleInfoCache> GetChildren()
        {
            return IOModuleInfos.Values;
        }

        public void Register(ISCSIOModuleInfoCache scsIOModuleInfoCache)
        {
            if (scsIOModuleInfoCache == null)
            {
                throw new ArgumentNullException("scsIOModuleInfoCache");
            }

            // A duplicate entry name makes Dictionary.Add throw ArgumentException, and a null name
            // makes it throw ArgumentNullException.
            IOModuleInfos.Add(scsIOModuleInfoCache.Name, scsIOModuleInfoCache);
        }
    }

}
