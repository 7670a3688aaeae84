// Stand-in for the engineering server (see EngineeringServer.cs): the mastered data of a project,
// which the real server derives from the project's engineering data.
//   DIR/projects/<project id>/mastered.xml   MasteredData, written with the DataContractSerializer
//                                            (the library's own data classes)
// A project without the file has no mastered data yet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class ServerData
    {
        public string MasteredDataPath(Guid projectId)
        {
            return Path.Combine(this.ProjectFolder(projectId), "mastered.xml");
        }

        /// <summary>Writes the project's mastered data file.</summary>
        public void WriteMasteredData(Guid projectId, MasteredData data)
        {
            WriteContract(this.MasteredDataPath(projectId), data);
        }

        /// <summary>Reads the project's mastered data file; an empty set when it has none.</summary>
        public MasteredData ReadMasteredData(Guid projectId)
        {
            return ReadContract<MasteredData>(this.MasteredDataPath(projectId));
        }

        /// <summary>Writes a file with the DataContractSerializer.</summary>
        internal static void WriteContract<T>(string path, T value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
            }
        }

        /// <summary>Reads a file written by <see cref="WriteContract"/>; a new T where there is no file.</summary>
        internal static T ReadContract<T>(string path) where T : new()
        {
            if (!File.Exists(path))
            {
                return new T();
            }
            using (XmlReader reader = XmlReader.Create(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }
    }

    /// <summary>The mastered data of one project, as the stand-in keeps it.</summary>
    [DataContract]
    public class MasteredData
    {
        public MasteredData()
        {
            this.Dependencies = new List<Dependency>();
            this.Relations = new List<LogicalPhysicalRelation>();
            this.SystemProjects = new List<SystemProject>();
            this.Properties = new List<MasteredProperty>();
            this.ChangeSetId = ChangeSetId.Invalid;
        }

        /// <summary>Dependencies between control logic items, over all system projects.</summary>
        [DataMember]
        public List<Dependency> Dependencies { get; set; }

        /// <summary>Relations between logical and physical engineering targets.</summary>
        [DataMember]
        public List<LogicalPhysicalRelation> Relations { get; set; }

        /// <summary>System projects with their operation stations, graphics and trends.</summary>
        [DataMember]
        public List<SystemProject> SystemProjects { get; set; }

        /// <summary>Properties of modules, tags, stations and graphic objects.</summary>
        [DataMember]
        public List<MasteredProperty> Properties { get; set; }

        /// <summary>The change set the mastered data was built from.</summary>
        [DataMember]
        public ChangeSetId ChangeSetId { get; set; }

        /// <summary>Whether the reference data must be recovered before use.</summary>
        [DataMember]
        public bool ReferenceDataRecoveryRequired { get; set; }
    }

    /// <summary>The property of one target, found by the query that names it.</summary>
    [DataContract]
    public class MasteredProperty
    {
        public MasteredProperty(PropertyQuery key, Dictionary<PropertyItem, string> values)
        {
            this.Key = key;
            this.Values = values;
        }

        [DataMember]
        public PropertyQuery Key { get; set; }

        [DataMember]
        public Dictionary<PropertyItem, string> Values { get; set; }
    }
}
