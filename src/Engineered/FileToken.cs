/*
 * Serializable token that pairs an Rpr with a change set id. Both fields are set only in the
 * constructor, and they serialize under the member names "rpr" and "changeSetId".
 */
using System;
using System.Runtime.Serialization;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered {
    [DataContract]
    [Serializable]
    public class FileToken : IFileToken {
        [DataMember(Name = "rpr")]
        private Rpr rpr;
        [DataMember(Name = "changeSetId")]
        private long changeSetId;
        public FileToken(Rpr rpr, long changeSetId) {
            this.rpr = rpr;
            this.changeSetId = changeSetId;
        }

        public Rpr GetRpr() {
            return rpr;
        }
        public long GetChangeSetId() {
            return changeSetId;
        }
    }
}
