// Stand-in for the engineering server (see EngineeringServer.cs): the browse content of a project.
//   DIR/projects/<project id>/browse.xml   the project's browse content (BrowseData, written by a
//                                          test or by hand; DataContractSerializer): class modules,
//                                          the application tree and tags, modpacks, access rights,
//                                          VP projects and their stations, IO lists, the alarm
//                                          profile's name, FDS and template documents; each area's
//                                          further lists stand in its own file (Browse.<Area>.cs)
// The content versions come from the project's repository: the last two revisions that changed
// the area's folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    /// <summary>What the stand-in knows of a project's browse content.</summary>
    [DataContract(Namespace = "")]
    public partial class BrowseData
    {
        public BrowseData()
        {
            this.Init();
        }

        /// <summary>A file that leaves a list out reads as an empty list.</summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.Init();
        }

        private void Init()
        {
            this.ClassModules = new List<ClassModuleMeta>();
            this.ApplicationFolders = new List<ApplicationFolderMeta>();
            this.ApplicationModules = new List<ApplicationModuleMeta>();
            this.Tags = new List<ModuleTag>();
            this.Modpacks = new List<ModPackModule>();
            this.Rights = new List<AccessEntry>();
            this.SystemProjects = new List<SystemProjectInfoCache>();
            this.Stations = new List<ProjectStation>();
            this.IOLists = new List<IOListInfoCache>();
            this.FDSDocuments = new List<FDSDocumentInfoCache>();
            this.Templates = new List<TemplateDocumentInfoCache>();
            this.InitClassArea();
            this.InitApplicationArea();
            this.InitSystemArea();
            this.InitRelationArea();
        }

        // Each area's own lists, in its own partial file (Browse.<Area>.cs).
        partial void InitClassArea();

        partial void InitApplicationArea();

        partial void InitSystemArea();

        partial void InitRelationArea();

        [DataMember] public List<ClassModuleMeta> ClassModules { get; set; }
        [DataMember] public List<ApplicationFolderMeta> ApplicationFolders { get; set; }
        [DataMember] public List<ApplicationModuleMeta> ApplicationModules { get; set; }
        /// <summary>The tags each application module defines.</summary>
        [DataMember] public List<ModuleTag> Tags { get; set; }
        [DataMember] public List<ModPackModule> Modpacks { get; set; }
        /// <summary>The last modpack number the server handed out.</summary>
        [DataMember] public ulong LastModpackId { get; set; }
        /// <summary>Users' rights on repository folders (and everything under them).</summary>
        [DataMember] public List<AccessEntry> Rights { get; set; }
        /// <summary>The system (VP) projects; each has its folder under Data\Design\System\VP\&lt;id&gt;.</summary>
        [DataMember] public List<SystemProjectInfoCache> SystemProjects { get; set; }
        [DataMember] public List<ProjectStation> Stations { get; set; }
        [DataMember] public List<IOListInfoCache> IOLists { get; set; }
        /// <summary>The name of the project's alarm profile.</summary>
        [DataMember] public string AlarmProfileName { get; set; }
        [DataMember] public List<FDSDocumentInfoCache> FDSDocuments { get; set; }
        [DataMember] public List<TemplateDocumentInfoCache> Templates { get; set; }
    }

    /// <summary>A station of a system project.</summary>
    [DataContract(Namespace = "")]
    public class ProjectStation
    {
        [DataMember] public SystemProjectId Project { get; set; }
        [DataMember] public StationInfoCache Station { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ModuleTag
    {
        [DataMember] public ApplicationModuleId Module { get; set; }
        [DataMember] public string Tag { get; set; }
    }

    [DataContract(Namespace = "")]
    public class AccessEntry
    {
        /// <summary>Repository-relative folder, '\' separated.</summary>
        [DataMember] public string Path { get; set; }
        [DataMember] public string User { get; set; }
        [DataMember] public AccessRights Rights { get; set; }
    }

    public partial class ServerData
    {
        private static readonly object browseLock = new object();

        /// <summary>
        /// The browse content's serializer, knowing the types the Browse contract names as known
        /// in its answers (a comm-data signal among the signal ids, for one), which the lists hold.
        /// </summary>
        private static readonly DataContractSerializer browseSerializer = new DataContractSerializer(typeof(BrowseData),
            typeof(IBrowseService).GetMethods().SelectMany(m => m.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), false))
                .Select(a => ((ServiceKnownTypeAttribute)a).Type).Where(t => t != null).Distinct());

        public string BrowseFile(Guid projectId)
        {
            return Path.Combine(this.ProjectFolder(projectId), "browse.xml");
        }

        public BrowseData ReadBrowse(Guid projectId)
        {
            lock (browseLock)
            {
                string file = this.BrowseFile(projectId);
                if (!File.Exists(file))
                {
                    return new BrowseData();
                }
                using (var stream = File.OpenRead(file))
                {
                    return (BrowseData)browseSerializer.ReadObject(stream);
                }
            }
        }

        public void WriteBrowse(Guid projectId, BrowseData data)
        {
            lock (browseLock)
            {
                using (var stream = File.Create(this.BrowseFile(projectId)))
                {
                    browseSerializer.WriteObject(stream, data);
                }
            }
        }

        /// <summary>Reads, changes and writes the browse content as one step.</summary>
        internal T UpdateBrowse<T>(Guid projectId, Func<BrowseData, T> change)
        {
            lock (browseLock)
            {
                BrowseData data = this.ReadBrowse(projectId);
                T result = change(data);
                this.WriteBrowse(projectId, data);
                return result;
            }
        }

        /// <summary>
        /// The version of a repository folder: its last change as Latest and the change before as
        /// Previous (0 where there is none).
        /// </summary>
        internal BrowseContentVersion FolderVersion(Guid projectId, string relativePath)
        {
            string url = new Uri(this.RepositoryPath(projectId)).AbsoluteUri + "/" + relativePath.Replace('\\', '/').Replace(Path.DirectorySeparatorChar, '/');
            long[] revisions;
            try
            {
                revisions = XDocument.Parse(Run("svn", "log --xml -q -l 2 \"" + url + "\""))
                    .Descendants("logentry")
                    .Select(e => long.Parse(e.Attribute("revision").Value, CultureInfo.InvariantCulture))
                    .ToArray();
            }
            catch (InvalidOperationException)
            {
                // The folder is not in the repository (yet).
                revisions = new long[0];
            }
            return new BrowseContentVersion(
                new ChangeSetId(revisions.Length > 0 ? revisions[0] : 0),
                new ChangeSetId(revisions.Length > 1 ? revisions[1] : 0));
        }
    }
}
