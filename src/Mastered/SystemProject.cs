/*
 * Holds a system project as a data contract: its name, its id and the operation stations it
 * contains. KnownType lets the serializer bring back OperationStation behind IOperationStation.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// システムプロジェクトと、それに含まれるオペレーションステーションを表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    [KnownType(typeof(OperationStation))]
    public class SystemProject : ISystemProject
    {
        [DataMember]
        public SystemProjectName Name { get; private set; }

        [DataMember]
        public SystemProjectId Id { get; private set; }

        /// <summary>
        /// Holds the caller's own list without a null check, so a station added through either
        /// reference appears here too.
        /// </summary>
        [DataMember]
        public IList<IOperationStation> Stations { get; private set; }

        /// <summary>
        /// The list is kept by reference.
        /// </summary>
        public SystemProject(SystemProjectName name, SystemProjectId id, IList<IOperationStation> stations)
        {
            this.Name = name;
            this.Id = id;
            this.Stations = stations;
        }
    }
}
