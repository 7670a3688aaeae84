/*
 * Wraps an engineered file token so it can be serialized through DataContract, with the concrete
 * token type registered as a known type; GetTokenList returns the wrapped token's list, so the
 * token must not be null when that is called.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    public class IOToken : IIOToken
    {
        /// <summary>
        /// Engineered file token
        /// </summary>
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        public IOToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        /// <summary>
        /// Gets Engineered file token.
        /// </summary>
        /// <returns>Engineered file token.</returns>
        public IList<IFileToken> GetTokenList()
        {
            return engineeredFileToken.GetTokenList();
        }
    }
}
