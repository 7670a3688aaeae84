// Stand-in for the engineering server (see EngineeringServer.cs): the Mastered service. It
// answers every query from the project's mastered data file (ServerData.Mastered.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IMasteredService
    {
        /// <summary>The KeyId of a property query keyed by name (PropertyQuery's own sentinel).</summary>
        private const long NoKeyId = -1;

        static partial void AddMasteredEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IMasteredService), binding, "Mastered", listenUri);
        }

        public ServiceResult GetControlLogicDependency(ProjectId projectId, ControlLogicDependencyQuery analysisKey, out IControlLogicDependency returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                var dependency = new ControlLogicDependency();
                dependency.AddDependency(data.Dependencies
                    .Where(d => IsQueried(d.Source, analysisKey) || IsQueried(d.Destination, analysisKey))
                    .ToList<IDependency>());
                returnValue = dependency;
            }
            return result;
        }

        /// <summary>
        /// The data items of the queried tag that a dependency joins to the queried one, inside the
        /// tag's own block.
        /// </summary>
        public ServiceResult GetSTBlockDependency(ProjectId projectId, ControlLogicDependencyQuery analysisKey, out IList<DataItemName> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                var other = new List<IControlLogicItem>();
                foreach (Dependency d in data.Dependencies)
                {
                    if (IsQueried(d.Source, analysisKey)) { other.Add(d.Destination); }
                    if (IsQueried(d.Destination, analysisKey)) { other.Add(d.Source); }
                }
                returnValue = other
                    .Where(i => IsOnTag(i, analysisKey) && !string.IsNullOrEmpty(i.DataItemName))
                    .Select(i => i.DataItemName).Distinct()
                    .Select(n => new DataItemName(n)).ToList();
            }
            return result;
        }

        public ServiceResult GetLogicalPhysicalRelation(ProjectId projectId, LogicalPhysicalRelationQuery analysisKey, out ILogicalPhysicalRelationCollection returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                var relations = new LogicalPhysicalRelationCollection();
                relations.AddRelations(data.Relations.Where(r => IsKeyOf(data, r, analysisKey)).ToList<ILogicalPhysicalRelation>());
                if (analysisKey.SystemProjectId != null && analysisKey.SystemProjectId.IsValid())
                {
                    relations.NarrowRelations(analysisKey.SystemProjectId, analysisKey.StationName);
                }
                returnValue = relations;
            }
            return result;
        }

        public ServiceResult GetOperationStations(ProjectId projectId, SystemProjectId systemProjectId, out IList<IOperationStation> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = data.SystemProjects.Where(p => p.Id == systemProjectId).SelectMany(p => p.Stations).ToList();
            }
            return result;
        }

        /// <summary>The station with its sheets and acquisitions; null when no station has the id.</summary>
        public ServiceResult GetGraphicSheetsAndTrendAcquisitions(ProjectId projectId, StationId stationId, out IOperationStation returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = Stations(data).FirstOrDefault(s => s.Id.Id == stationId.Id);
            }
            return result;
        }

        public ServiceResult GetGraphicObjects(ProjectId projectId, GraphicSheetId sheetId, out IList<IGraphicObject> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = Stations(data).SelectMany(s => s.GraphicSheets).Where(g => g.Id.Id == sheetId.Id)
                    .SelectMany(g => g.GraphicObjects).ToList();
            }
            return result;
        }

        public ServiceResult GetChildObjects(ProjectId projectId, GraphicObjectId objectId, out IList<IGraphicObject> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = GraphicObjects(data).Where(o => o.Id.Id == objectId.Id).SelectMany(o => o.ChildObjects).ToList();
            }
            return result;
        }

        public ServiceResult GetTrendDisplays(ProjectId projectId, TrendAcquisitionId acquisitionId, out IList<ITrendDisplay> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = Stations(data).SelectMany(s => s.TrendAcquisitions).Where(a => a.Id.Id == acquisitionId.Id)
                    .SelectMany(a => a.TrendDisplays).ToList();
            }
            return result;
        }

        public ServiceResult GetOperationStationsWithTree(ProjectId projectId, StationName stationName, out IList<ISystemProject> returnValue)
        {
            return Tree(projectId, out returnValue, s => Equals(s.Name, stationName) ? s : null);
        }

        public ServiceResult GetGraphicSheetsWithTree(ProjectId projectId, GraphicSheetName sheetName, out IList<ISystemProject> returnValue)
        {
            return Tree(projectId, out returnValue, s => Station(s, s.GraphicSheets.Where(g => g.Name.Name == sheetName.Name).ToList(), new List<ITrendAcquisition>()));
        }

        public ServiceResult GetGraphicObjectsWithTree(ProjectId projectId, GraphicObjectName objectName, out IList<ISystemProject> returnValue)
        {
            return Tree(projectId, out returnValue, s => Station(s, Sheets(s, o => o.Name.Name == objectName.Name), new List<ITrendAcquisition>()));
        }

        public ServiceResult GetGraphicRelations(ProjectId projectId, GraphicObjectId objectId, out IList<IGraphicRelationItem> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = GraphicObjects(data).Where(o => o.Id.Id == objectId.Id).SelectMany(o => o.Relations).ToList();
            }
            return result;
        }

        public ServiceResult GetTrendAcquisitionsWithTree(ProjectId projectId, TrendAcquisitionName acquisitionName, out IList<ISystemProject> returnValue)
        {
            return Tree(projectId, out returnValue, s => Station(s, new List<IGraphicSheet>(), s.TrendAcquisitions.Where(a => a.Name.Name == acquisitionName.Name).ToList()));
        }

        public ServiceResult GetTrendDisplaysWithTree(ProjectId projectId, TrendDisplayName displayName, out IList<ISystemProject> returnValue)
        {
            return Tree(projectId, out returnValue, s => Station(s, new List<IGraphicSheet>(), Acquisitions(s, d => d.Name.Name == displayName.Name)));
        }

        /// <summary>
        /// The graphic objects and trend displays with a relation to the queried tag of the queried
        /// station, each in its tree.
        /// </summary>
        public ServiceResult GetRelationBetweenGraphicAndControlLogicWithTree(ProjectId projectId, GraphicRelationQuery analysisKey, out IList<ISystemProject> returnValue)
        {
            Func<IGraphicRelationItem, bool> related = r => r.TagItem != null && r.TagItem.TagName == analysisKey.KeyName
                && Equals(r.SystemProjectId, analysisKey.SystemProjectId) && Equals(r.StationName, analysisKey.StationName);
            return Tree(projectId, out returnValue, s => Station(s, Sheets(s, o => o.Relations.Any(related)), Acquisitions(s, d => d.Relations.Any(related))));
        }

        public ServiceResult GetProperty(ProjectId projectId, PropertyQuery analysisKey, out IDictionary<PropertyItem, string> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                MasteredProperty property = data.Properties.FirstOrDefault(p => p.Key.PropertyType == analysisKey.PropertyType
                    && Equals(p.Key.SystemProjectId, analysisKey.SystemProjectId) && Equals(p.Key.StationName, analysisKey.StationName)
                    && (analysisKey.KeyId == NoKeyId ? p.Key.KeyName == analysisKey.KeyName : p.Key.KeyId == analysisKey.KeyId));
                returnValue = property == null ? new Dictionary<PropertyItem, string>() : property.Values;
            }
            return result;
        }

        /// <summary>The places (system project, station, structure path) of the control logic items with the key.</summary>
        public ServiceResult GetAnalysisCandidate(ProjectId projectId, AnalysisCandidateQuery analysisKey, out IList<IAnalysisCandidate> returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = data.Dependencies.SelectMany(d => new[] { d.Source, d.Destination })
                    .Where(i => (analysisKey.KeyType == AnalysisCandidateKeyType.TagName ? i.TagName : i.ElementNumber) == analysisKey.KeyName)
                    .GroupBy(i => Tuple.Create(i.SystemProjectId.Id, i.StationName.Name, i.SystemStructurePath))
                    .Select(g => new AnalysisCandidate(g.First().SystemProjectId, g.First().StationName, g.First().SystemStructurePath))
                    .ToList<IAnalysisCandidate>();
            }
            return result;
        }

        /// <summary>The station the module's logical targets are bound to; BindingStation.Empty when it has none.</summary>
        public ServiceResult GetModuleBindingStation(ProjectId projectId, ApplicationModuleId applicationModuleId, out IBindingStation returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                LogicalPhysicalRelation relation = data.Relations.FirstOrDefault(r => r.Logical.ModuleId == applicationModuleId);
                returnValue = relation == null ? BindingStation.Empty : new BindingStation(relation.Physical.SystemProjectId, relation.Physical.StationName);
            }
            return result;
        }

        public ServiceResult GetMasteredChangeSetId(ProjectId projectId, out ChangeSetId returnValue)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = data.ChangeSetId;
            }
            return result;
        }

        public ServiceResult IsReferenceDataRecoveryRequired(ProjectId projectId, out bool isReferenceDataRecoveryRequired)
        {
            isReferenceDataRecoveryRequired = false;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                isReferenceDataRecoveryRequired = data.ReferenceDataRecoveryRequired;
            }
            return result;
        }

        /// <summary>The project's mastered data; refused without a user or for a project the server does not have.</summary>
        private static ServiceResult ReadMastered(ProjectId projectId, out MasteredData data)
        {
            data = null;
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (projectId == null || !Data.HasProject(projectId.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, "No such project.");
            }
            data = Data.ReadMasteredData(projectId.Id);
            return new ServiceResult();
        }

        /// <summary>Whether the item is the queried tag (and data item, where the query names one).</summary>
        private static bool IsQueried(IControlLogicItem item, ControlLogicDependencyQuery query)
        {
            return IsOnTag(item, query)
                && (query.DataItemName == null || query.DataItemName.IsEmpty() || item.DataItemName == query.DataItemName.Name);
        }

        private static bool IsOnTag(IControlLogicItem item, ControlLogicDependencyQuery query)
        {
            return Equals(item.SystemProjectId, query.SystemProjectId) && Equals(item.StationName, query.StationName)
                && item.TagName == query.KeyName;
        }

        /// <summary>Whether the relation has the query's key in the part its key type names.</summary>
        private static bool IsKeyOf(MasteredData data, LogicalPhysicalRelation relation, LogicalPhysicalRelationQuery query)
        {
            switch (query.KeyType)
            {
                case LogicalPhysicalRelationKeyType.PIDTagName:
                    return relation.Logical.PIDTagName == query.KeyName;
                case LogicalPhysicalRelationKeyType.ElementName:
                    return relation.Logical.ElementName == query.KeyName;
                case LogicalPhysicalRelationKeyType.IOTagName:
                    return relation.Logical.IOTagName == query.KeyName;
                case LogicalPhysicalRelationKeyType.ModuleName:
                    // The module's name is in its property; the relation holds its id.
                    string id;
                    return data.Properties.Any(p => p.Key.PropertyType == PropertyType.ApplicationModule
                        && p.Values.ContainsKey(PropertyItem.ModuleName) && p.Values[PropertyItem.ModuleName] == query.KeyName
                        && p.Values.TryGetValue(PropertyItem.ModuleId, out id)
                        && relation.Logical.ModuleId != null && new ApplicationModuleId(id) == relation.Logical.ModuleId);
                case LogicalPhysicalRelationKeyType.StationName:
                    return relation.Physical.StationName != null && relation.Physical.StationName.Name == query.KeyName;
                case LogicalPhysicalRelationKeyType.IOMName:
                    return relation.Physical.IOMName == query.KeyName;
                default:
                    return false;
            }
        }

        private static IEnumerable<IOperationStation> Stations(MasteredData data)
        {
            return data.SystemProjects.SelectMany(p => p.Stations);
        }

        /// <summary>Every graphic object of every sheet, children included.</summary>
        private static IEnumerable<IGraphicObject> GraphicObjects(MasteredData data)
        {
            return Stations(data).SelectMany(s => s.GraphicSheets).SelectMany(g => Descendants(g.GraphicObjects));
        }

        private static IEnumerable<IGraphicObject> Descendants(IEnumerable<IGraphicObject> objects)
        {
            return objects.SelectMany(o => new[] { o }.Concat(Descendants(o.ChildObjects)));
        }

        /// <summary>
        /// The system projects holding what the station filter keeps; a filter answers null for a
        /// station that holds nothing wanted.
        /// </summary>
        private static ServiceResult Tree(ProjectId projectId, out IList<ISystemProject> returnValue, Func<IOperationStation, IOperationStation> filter)
        {
            returnValue = null;
            MasteredData data;
            ServiceResult result = ReadMastered(projectId, out data);
            if (result.Succeeded)
            {
                returnValue = new List<ISystemProject>();
                foreach (SystemProject project in data.SystemProjects)
                {
                    List<IOperationStation> stations = project.Stations.Select(filter).Where(s => s != null).ToList();
                    if (stations.Count > 0)
                    {
                        returnValue.Add(new SystemProject(project.Name, project.Id, stations));
                    }
                }
            }
            return result;
        }

        /// <summary>The station with only the given sheets and acquisitions; null when both are empty.</summary>
        private static IOperationStation Station(IOperationStation station, IList<IGraphicSheet> sheets, IList<ITrendAcquisition> acquisitions)
        {
            return sheets.Count == 0 && acquisitions.Count == 0 ? null : new OperationStation(station.Name, station.Id, station.Comment, sheets, acquisitions);
        }

        /// <summary>The station's sheets cut down to the objects wanted and the objects above them.</summary>
        private static IList<IGraphicSheet> Sheets(IOperationStation station, Func<IGraphicObject, bool> wanted)
        {
            return station.GraphicSheets
                .Select(g => new GraphicSheet(g.Name, g.Id, Objects(g.GraphicObjects, wanted)))
                .Where(g => g.GraphicObjects.Count > 0).ToList<IGraphicSheet>();
        }

        /// <summary>A wanted object comes whole; any other one only with its wanted descendants.</summary>
        private static IList<IGraphicObject> Objects(IList<IGraphicObject> objects, Func<IGraphicObject, bool> wanted)
        {
            var kept = new List<IGraphicObject>();
            foreach (IGraphicObject o in objects)
            {
                if (wanted(o))
                {
                    kept.Add(o);
                    continue;
                }
                IList<IGraphicObject> children = Objects(o.ChildObjects, wanted);
                if (children.Count > 0)
                {
                    kept.Add(new GraphicObject(o.Name, o.Id, o.Type, o.Comment, o.Relations, children));
                }
            }
            return kept;
        }

        /// <summary>The station's acquisitions cut down to the displays wanted.</summary>
        private static IList<ITrendAcquisition> Acquisitions(IOperationStation station, Func<ITrendDisplay, bool> wanted)
        {
            return station.TrendAcquisitions
                .Select(a => new TrendAcquisition(a.Name, a.Id, a.TrendDisplays.Where(wanted).ToList()))
                .Where(a => a.TrendDisplays.Count > 0).ToList<ITrendAcquisition>();
        }
    }
}
