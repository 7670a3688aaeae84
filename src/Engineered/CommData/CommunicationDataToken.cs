/*
 * Wraps one IEngineeredFileToken for serialization and forwards GetTokenList to it. The KnownType
 * attribute lets the DataContract serializer handle an EngineeredFileToken held in the
 * interface-typed field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    public class CommunicationDataToken : ICommunicationDataToken
    {
        /// <summary>
        /// The explicit Name fixes the serialized element name, independent of the field name.
        /// </summary>
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        public CommunicationDataToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        public IList<IFileToken> GetTokenList()
        {
            return engineeredFileToken.GetTokenList();
        }
    }
}
