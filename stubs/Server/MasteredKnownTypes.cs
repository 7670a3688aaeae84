// Stand-in for the engineering server (see EngineeringServer.cs): the serializer behavior its
// Mastered and FileSync endpoints use. Mono's WCF gives the serializer an operation's known types
// (its ServiceKnownType attributes) for asynchronous operations only; this behavior gives them for
// every operation, so a reply typed by an interface can carry its class, and carries a Regex
// through RegexSurrogate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    internal sealed class KnownTypesSerializerBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription operation;

        private KnownTypesSerializerBehavior(OperationDescription operation)
            : base(operation)
        {
            this.operation = operation;
        }

        /// <summary>Puts the behavior in place of each operation's serializer behavior.</summary>
        internal static void Apply(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                var behavior = new KnownTypesSerializerBehavior(operation);
                DataContractSerializerOperationBehavior old = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (old != null)
                {
                    operation.Behaviors.Remove(old);
                    behavior.MaxItemsInObjectGraph = old.MaxItemsInObjectGraph;
                }
                behavior.DataContractSurrogate = new RegexSurrogate();
                operation.Behaviors.Add(behavior);
            }
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, (knownTypes ?? new List<Type>()).Union(this.operation.KnownTypes).ToList());
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, (knownTypes ?? new List<Type>()).Union(this.operation.KnownTypes).ToList());
        }
    }
}
