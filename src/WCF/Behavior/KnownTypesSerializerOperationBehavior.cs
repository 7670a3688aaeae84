using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// The serializer behavior of an operation that gives the serializer the operation's known
    /// types (its ServiceKnownType attributes). Mono's WCF hands them over for asynchronous
    /// operations only, so without this a reply typed by an interface cannot carry its class. It
    /// also carries a Regex, which Mono cannot serialize, through <see cref="RegexDataContractSurrogate"/>.
    /// </summary>
    public class KnownTypesSerializerOperationBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription operation;

        private KnownTypesSerializerOperationBehavior(OperationDescription operation)
            : base(operation)
        {
            this.operation = operation;
        }

        /// <summary>
        /// Puts this behavior in place of the operation's serializer behavior (keeping its settings), or
        /// adds it where the operation has none yet.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <summary>Puts this behavior in place of the serializer behavior of each operation of the contract.</summary>
        public static void Apply(ContractDescription contract)
        {
            foreach (OperationDescription operation in contract.Operations)
            {
                Replace(operation);
            }
        }

        private static void Replace(OperationDescription operation)
        {
            DataContractSerializerOperationBehavior old = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
            if (old is KnownTypesSerializerOperationBehavior)
            {
                return;
            }
            var behavior = new KnownTypesSerializerOperationBehavior(operation);
            if (old != null)
            {
                operation.Behaviors.Remove(old);
                behavior.MaxItemsInObjectGraph = old.MaxItemsInObjectGraph;
                behavior.IgnoreExtensionDataObject = old.IgnoreExtensionDataObject;
                behavior.DataContractSurrogate = old.DataContractSurrogate;
            }
            behavior.DataContractSurrogate = behavior.DataContractSurrogate ?? new RegexDataContractSurrogate();
            operation.Behaviors.Add(behavior);
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, this.WithOperationKnownTypes(knownTypes));
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, this.WithOperationKnownTypes(knownTypes));
        }

        private IList<Type> WithOperationKnownTypes(IList<Type> knownTypes)
        {
            return (knownTypes ?? new List<Type>()).Union(this.operation.KnownTypes).ToList();
        }
    }
}
