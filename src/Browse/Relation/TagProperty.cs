/*
 * Represents one named property of a tag: its value, its value type, and where the value was set.
 * Type and the SourceType enum are not serialized directly. Instead, the constructor saves the
 * type's full name and an enum id/name pair, and OnDeserialized rebuilds ValueType and SourceType
 * from those fields after the data members are filled.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    [DataContract]
    public class TagProperty : ITagProperty
    {
        /// <summary>
        /// <see cref="Type"/>の完全修飾名を保持するフィールドです。
        /// </summary>
        [DataMember(Name = "dataTypeName")]
        private string dataTypeName;

        /// <summary>
        /// This field carries SourceType across serialization, because the SourceType property
        /// itself is not a data member.
        /// </summary>
        [DataMember(Name = "sourceTypeIdNamePair")]
        private EnumIdNamePair sourceTypeIdNamePair;

        /// <summary>
        /// プロパティの値が設定された場所を取得します。
        /// </summary>
        public SourceType SourceType { get; private set; }

        /// <summary>
        /// プロパティの名前を取得します。
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// プロパティの値を取得します。
        /// </summary>
        [DataMember]
        public object Value { get; private set; }

        /// <summary>
        /// プロパティの型を取得します。
        /// </summary>
        public Type ValueType { get; private set; }

        /// <summary>
        /// <see cref="TagProperty"/>のインスタンスを生成します。
        /// </summary>
        /// <param name="sourceType">プロパティはどこで設定されてるか。</param>
        /// <param name="name">プロパティの名前。</param>
        /// <param name="value">プロパティの値。</param>
        /// <param name="type">値の型。<paramref name="value"/>が<c>null</c>で呼び出しもとで<paramref name="type"/>に値を設定できない場合は<see cref="object"/>を設定します。/></param>
        public TagProperty(SourceType sourceType, string name, object value, Type type)
        {
            ArgumentChecker.CheckNull(name, "name");
            // The type is required even when value is null. In that case the caller passes
            // typeof(object).
            ArgumentChecker.CheckNull(type, "type");

            SourceType = sourceType;

            Name = name;
            Value = value;
            ValueType = type;

            // FullName carries no assembly name, which is why ResolveType later searches the
            // loaded assemblies.
            dataTypeName = GetFullName(type);

            sourceTypeIdNamePair = new EnumIdNamePair(sourceType);
        }

        /// <summary>
        /// 引数に指定した<paramref name="type"/>の完全修飾名を返却します。
        /// </summary>
        /// <param name="type">Type。</param>
        /// <returns>完全修飾名。</returns>
        private static string GetFullName(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("dataType");
            }

            return type.FullName;
        }

        /// <summary>
        /// The first match wins. If two loaded assemblies define the same full name, the one
        /// enumerated first by the AppDomain is used.
        /// </summary>
        private static Type ResolveType(string typeName)
        {
            Type type = Type.GetType(typeName);
            if (type != null)
            {
                return type;
            }

            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }

            return null;
        }

        /// <summary>
        /// The data contract serializer does not run the constructor, so the two derived properties
        /// must be rebuilt here. This method runs after every data member has been assigned.
        /// </summary>
        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            // The name is looked up in the core library, this assembly and then the loaded assemblies;
            // ValueType stays null when it cannot be resolved in the receiving process.
            ValueType = ResolveType(dataTypeName);

            try
            {
                // If the conversion throws ArgumentException, deserialization still succeeds:
                // SourceType falls back to None and a warning is logged.
                SourceType = sourceTypeIdNamePair.ConvertToEnum<SourceType>();
            }
            catch (ArgumentException e)
            {
                SourceType = SourceType.None;
                LoggerManager.Instance.GetLoggerByObject(this).Warn("Unknown the Source Type.", e);
            }
        }
    }
}
