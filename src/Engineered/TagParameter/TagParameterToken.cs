/*
 * Wraps an engineered file token so it can serve as a tag-parameter or generic-name token, passing
 * token-list requests on to the wrapped instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    public class TagParameterToken : ITagParameterToken, IGenericNameToken
    {
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        public TagParameterToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        /// <summary>
        /// Returns the wrapped token's own list, adding no copy; if the constructor received null,
        /// the failure shows up only here.
        /// </summary>
        public IList<IFileToken> GetTokenList()
        {
            return engineeredFileToken.GetTokenList();
        }

    }
}
