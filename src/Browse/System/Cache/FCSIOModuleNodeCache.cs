/*
 * Serializable cache node that collects named IO module entries of two kinds, each kind in its own
 * dictionary keyed by the entry's name. Callers build the node and then add entries through the
 * two Register overloads. GetChildren exposes only the first kind, while the second kind is read
 * through its public property. The KnownType attributes let the data contract serializer rebuild
 * the concrete classes behind the interface-typed values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache {
    [DataContract]
    [KnownType(typeof(FCSIOModuleInfoCache))]
    [KnownType(typeof(FCSIOModuleForFieldDeviceInfoCache))]
    public class FCSIOModuleNodeCache : IFCSIOModuleNodeCache {

        /// <summary>
        /// This field is private but still a data member, so it round-trips through serialization
        /// under the fixed name given here.
        /// </summary>
        [DataMember(Name = "IOModuleInfos")]
        private IDictionary<string, IFCSIOModuleInfoCache> IOModuleInfos;

        [DataMember]
        public IDictionary<string, IFCSIOModuleForFieldDeviceInfoCache> IOModuleForFieldDeviceInfos { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public bool HasNodePropertyFile { get; private set; }

        // [備考]キャッシュ時、生成途中で終了することがあるが、そのときはnullをセットする。
        // 理由は未生成を示すため。文字列の有無でなくnullの有無で判断する
        [DataMember]
        public string GenerationStatus { get; set; }

        public FCSIOModuleNodeCache(string name) : this(name, false) {
        }

        public FCSIOModuleNodeCache(string name, bool hasNodePropertyFile) {
            Name = name;
            HasNodePropertyFile = hasNodePropertyFile;
            GenerationStatus = null;
            IOModuleInfos = new Dictionary<string, IFCSIOModuleInfoCache>();
            IOModuleForFieldDeviceInfos = new Dictionary<string, IFCSIOModuleForFieldDeviceInfoCache>();
        }

        public IEnumerable<IFCSIOModuleInfoCache> GetChildren() {
            return IOModuleInfos.Values;
        }

        public void Register(IFCSIOModuleInfoCache fcsIOModuleInfoCache) {
            if (fcsIOModuleInfoCache == null) {
                throw new ArgumentNullException("fcsIOModuleInfoCache");
            }

            // Dictionary.Add throws ArgumentException on a duplicate entry name, and
            // ArgumentNullException if the entry's Name is null.
            IOModuleInfos.Add(fcsIOModuleInfoCache.Name, fcsIOModuleInfoCache);
        }

        public void Register(IFCSIOModuleForFieldDeviceInfoCache value) {
            if (value == null) {
                throw new ArgumentNullException("value");
            }

            IOModuleForFieldDeviceInfos.Add(value.Name, value);

        }

    }

}
