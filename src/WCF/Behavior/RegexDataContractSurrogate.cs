/*
 * Swaps a Regex for a RegexData holding its pattern and options on the way out, and builds a new
 * Regex from them on the way in. Every other object and type passes through unchanged, and the
 * import and export hooks do nothing.
 */
using System;
using System.CodeDom;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// Carries a <see cref="Regex"/> as its pattern and options. Mono's Regex is not serializable,
    /// so without this an operation with a Regex parameter cannot be sent at all.
    /// </summary>
    internal class RegexDataContractSurrogate : IDataContractSurrogate
    {
        public Type GetDataContractType(Type type)
        {
            // Makes the serializer write and read the RegexData contract wherever a Regex is
            // declared.
            return type == typeof(Regex) ? typeof(RegexData) : type;
        }

        public object GetObjectToSerialize(object obj, Type targetType)
        {
            Regex regex = obj as Regex;
            // Only the pattern and options travel: a Regex built from "a+" with IgnoreCase becomes
            // a RegexData holding "a+" and IgnoreCase.
            return regex == null ? obj : new RegexData { Pattern = regex.ToString(), Options = regex.Options };
        }

        public object GetDeserializedObject(object obj, Type targetType)
        {
            RegexData data = obj as RegexData;
            // The receiver gets a new Regex instance, and the Regex constructor throws if the
            // received pattern cannot be parsed.
            return data == null ? obj : new Regex(data.Pattern, data.Options);
        }

        public object GetCustomDataToExport(MemberInfo memberInfo, Type dataContractType)
        {
            return null;
        }

        public object GetCustomDataToExport(Type clrType, Type dataContractType)
        {
            return null;
        }

        public void GetKnownCustomDataTypes(Collection<Type> customDataTypes)
        {
        }

        public Type GetReferencedTypeOnImport(string typeName, string typeNamespace, object customData)
        {
            return null;
        }

        public CodeTypeDeclaration ProcessImportedType(CodeTypeDeclaration typeDeclaration, CodeCompileUnit compileUnit)
        {
            return typeDeclaration;
        }

        /// <summary>A regular expression as it travels.</summary>
        [DataContract(Name = "Regex", Namespace = "http://schemas.datacontract.org/2004/07/System.Text.RegularExpressions")]
        internal class RegexData
        {
            /// <summary>
            /// The contract name and namespace on RegexData are those that a Regex would otherwise
            /// carry.
            /// </summary>
            [DataMember]
            public string Pattern { get; set; }

            [DataMember]
            public RegexOptions Options { get; set; }
        }
    }
}
