/*
 * Adjusts DataContractSerializer so containers can carry Urp values and TagParameterRow objects.
 * On write, each Urp is replaced by a UrpSurrogated that holds only its relative path. On read,
 * that path is turned back into a Urp through the URP helper, and each TagParameterRow gets the
 * container reader/writer attached again. The schema export and import hooks map the surrogate
 * name back to Urp and otherwise change nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using System.Reflection;
using System.CodeDom;
using TP = Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
    class PartialContainerDataContractSurrogate : IDataContractSurrogate
    {
        private IUrpHelper urpHelper;
        private ITagParameterContainerReaderWriter containerReaderWriter;

        /// <summary>
        /// Both collaborators are required because GetDeserializedObject uses them on every read.
        /// </summary>
        public PartialContainerDataContractSurrogate(IUrpHelper urpHelper, ITagParameterContainerReaderWriter containerReaderWriter)
        {
            if (urpHelper == null) { throw new ArgumentNullException("urpHelper"); }

            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }

            this.urpHelper = urpHelper;
            this.containerReaderWriter = containerReaderWriter;
        }

        public object GetCustomDataToExport(Type clrType, Type dataContractType)
        {
            return null;
        }

        public object GetCustomDataToExport(MemberInfo memberInfo, Type dataContractType)
        {
            return null;
        }

        public Type GetDataContractType(Type type)
        {
            // Subtypes of Urp map to the surrogate as well, so only their relative path reaches
            // the stream.
            if (typeof(Urp).IsAssignableFrom(type))
            {
                return typeof(UrpSurrogated);
            }
            else
            {
                return type;
            }
        }

        public object GetDeserializedObject(object obj, Type targetType)
        {
            UrpSurrogated urpSurrogated = obj as UrpSurrogated;
            if (urpSurrogated != null)
            {
                // The Urp is rebuilt from its path alone, so no other state it had is restored.
                return urpHelper.CreateUrp(urpSurrogated.RelativePath);
            }

            TagParameterRow row = obj as TagParameterRow;
            if (row != null)
            {
                // The reader/writer is not part of the stream, so each row read back has it set
                // here before the row is returned.
                row.SetContainerReaderWriter(containerReaderWriter);
                return row;
            }

            return obj;
        }

        public void GetKnownCustomDataTypes(Collection<Type> customDataTypes)
        {
        }

        public object GetObjectToSerialize(object obj, Type targetType)
        {
            Urp urp = obj as Urp;
            if (urp != null)
            {
                return new UrpSurrogated(urp);
            }
            else
            {
                return obj;
            }
        }

        public Type GetReferencedTypeOnImport(string typeName, string typeNamespace, object customData)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }
            else if (typeName.Equals(typeof(UrpSurrogated).Name))
            {
                return typeof(Urp);
            }
            else
            {
                // Returning null tells the importer to generate a type for any other name.
                return null;
            }
        }

        public CodeTypeDeclaration ProcessImportedType(CodeTypeDeclaration typeDeclaration, CodeCompileUnit compileUnit)
        {
            return typeDeclaration;
        }
    }
}
