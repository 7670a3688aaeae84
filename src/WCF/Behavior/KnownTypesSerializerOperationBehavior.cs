using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// The data contract serializer of an operation, made with the operation's known types
    /// ([ServiceKnownType]): Mono's message formatter hands the serializer none, so a result
    /// declared as an interface could not be sent or read.
    /// </summary>
    public class KnownTypesSerializerOperationBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription operation;

        public KnownTypesSerializerOperationBehavior(OperationDescription operation)
            : base(operation)
        {
            this.operation = operation;
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            var types = new List<Type>(this.operation.KnownTypes);
            if (knownTypes != null)
            {
                types.AddRange(knownTypes);
            }
            return base.CreateSerializer(type, name, ns, types);
        }

        /// <summary>Puts this serializer behavior in place of each operation's own (Mono may have none).</summary>
        public static void Apply(ContractDescription contract)
        {
            foreach (OperationDescription operation in contract.Operations)
            {
                var current = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (current is KnownTypesSerializerOperationBehavior)
                {
                    continue;
                }
                var replacement = new KnownTypesSerializerOperationBehavior(operation);
                if (current != null)
                {
                    operation.Behaviors.Remove(current);
                    replacement.MaxItemsInObjectGraph = current.MaxItemsInObjectGraph;
                }
                operation.Behaviors.Add(replacement);
            }
        }
    }
}
