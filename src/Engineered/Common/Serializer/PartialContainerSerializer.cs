/*
 * Reads and writes PartialContainer objects with one DataContractSerializer built around the given
 * surrogate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
    class PartialContainerSerializer : IPartialContainerSerializer
    {
        private DataContractSerializer serializer;

        public PartialContainerSerializer(IDataContractSurrogate surrogate)
        {
            // These arguments mean: no extra known types, no limit on object count, and extension
            // data kept. Object references are preserved, so a shared object is written once and
            // read back as one instance.
            serializer = new DataContractSerializer(
                typeof(PartialContainer),
                new List<Type>(),
                Int32.MaxValue,
                false,
                true,
                surrogate);
        }

        public void Serialize(IPartialContainer partialContainer, System.IO.Stream serializedStream)
        {
            serializer.WriteObject(serializedStream, partialContainer);
        }

        public IPartialContainer Deserialize(System.IO.Stream serializedStream)
        {
            // Returns null when the stream's root object is not an IPartialContainer, because of
            // the as cast.
            return serializer.ReadObject(serializedStream) as IPartialContainer;
        }
    }
}
