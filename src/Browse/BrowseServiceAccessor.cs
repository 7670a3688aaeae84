/*
 * Builds the browse services for one project and sorts changed repository files into per-category
 * sets. BrowseServiceAccessor takes its collaborators once and wraps the project ID and URP helper
 * in a BrowseServiceSettings. It hands that settings object and the same browse service to every
 * category service it creates. ChangedFileDistributer owns one changed-file set per category. It
 * routes each file by testing its path against a fixed sequence of category predicates and stops
 * at the first match.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// Every category service is created eagerly in the constructor and exposed through a read-only
    /// property.
    /// </summary>
    internal class BrowseServiceAccessor : IBrowseServiceAccessor
    {
        private ServiceSessionConfiguration sessionConfig;

        private IBrowseService browseService;

        private IProjectDefinition projectDefinition;

        private string workingFolderPath;

        private IUrpHelper urpHelper;

        private IFunctionLocator locator_;

        public ICommonBrowseService Common { get; private set; }

        public IClassBrowseService Class { get; private set; }

        public IApplicationBrowseService Application { get; private set; }

        public ISystemBrowseService System { get; private set; }

        public IModpackBrowseService Modpack { get; private set; }

        public IDocumentBrowseService Document { get; private set; }

        public IRelationBrowseService Relation { get; private set; }

        public IAccessControlService AccessControl { get; private set; }

        internal BrowseServiceAccessor(IBrowseService browseService,
            ServiceSessionConfiguration sessionConfig,
            IProjectDefinition projectDefinition,
            string workingFolderPath,
            IUrpHelper urpHelper,
            IFunctionLocator locator)
        {
            this.browseService = browseService;
            this.sessionConfig = sessionConfig;
            this.projectDefinition = projectDefinition;
            this.workingFolderPath = workingFolderPath;
            this.urpHelper = urpHelper;
            this.locator_ = locator;

            // All eight services share this one settings object, so they all see the same project
            // ID and the same helper instance.
            var settings = new BrowseServiceSettings(this.projectDefinition, this.workingFolderPath, this.urpHelper);

            // Each content creator receives either the whole helper (Common, Application, System,
            // Relation) or one part of it (ClassModule, Modpack, Document).
            this.Common = new CommonBrowseService(settings, this.browseService,
                new CommonBrowseContentCreator(settings.UrpHelper));

            // Only the Class, Application and System services also receive the function locator.
            this.Class = new ClassBrowseService(settings, this.browseService,
                new ClassBrowseContentCreator(settings.UrpHelper.ClassModule),locator_);

            this.Application = new ApplicationBrowseService(settings, this.browseService,
                new ApplicationBrowseContentCreator(settings.UrpHelper), locator_);

            this.System = new SystemBrowseService(settings, this.browseService,
                new SystemBrowseContentCreator(settings.UrpHelper),locator_);

            this.Modpack = new ModpackBrowseService(settings, this.browseService,
                new ModpackBrowseContentCreator(settings.UrpHelper.Modpack));

            this.Document = new DocumentBrowseService(settings, this.browseService,
                new DocumentBrowseContentCreator(settings.UrpHelper.Document));

            this.Relation = new RelationBrowseService(settings, this.browseService,
                new RelationBrowseContentCreator(settings.UrpHelper));

            // AccessControl is the only service built without a content creator.
            this.AccessControl = new AccessControlService(settings, this.browseService);
        }

    }

    /// <summary>
    /// Carries only the project ID and the URP helper to the browse services.
    /// </summary>
    internal class BrowseServiceSettings
    {
        public ProjectId ProjectId { get; private set; }

        public IUrpHelper UrpHelper { get; private set; }

        public BrowseServiceSettings(IProjectDefinition projectDefinition, string workingFolderPath, IUrpHelper urpHelper)
        {
            this.UrpHelper = urpHelper;
            // ProjectId is read once here, so a null definition throws NullReferenceException
            // during construction.
            this.ProjectId = projectDefinition.ProjectId;
        }
    }

    /// <summary>
    /// 変更ファイル集合の分配機能を提供する
    /// </summary>
    public class ChangedFileDistributer : IChangedFileSetGroup, IChangedFileSet
    {
        public ICommonChangedFileSet Common { get; private set; }

        public IClassChangedFileSet Class { get; private set; }

        public IApplicationChangedFileSet Application { get; private set; }

        public ISystemChangedFileSet System { get; private set; }

        public IModpackChangedFileSet Modpack { get; private set; }

        public IDocumentChangedFileSet Document { get; private set; }

        /// <summary>
        /// Each set starts empty, one per category. There is no Relation set, unlike the browse
        /// services.
        /// </summary>
        public ChangedFileDistributer()
        {
            this.Common = new CommonChangedFileSet();

            this.Class = new ClassChangedFileSet();

            this.Application = new ApplicationChangedFileSet();

            this.System = new SystemChangedFileSet();

            this.Modpack = new ModpackChangedFileSet();

            this.Document = new DocumentChangedFileSet();
        }

        /// <summary>
        /// 指定された変更ファイルを自動的に適切な変更ファイル集合へ分配する
        /// </summary>
        public void Distribute(IEnumerable<RepositoryEntryInfo> repoInfos)
        {
            // A null sequence throws before anything is registered. A null element inside it
            // throws from Register after the earlier elements have already been registered.
            if (repoInfos == null)
            {
                throw new ArgumentNullException("repoInfos");
            }

            foreach (RepositoryEntryInfo item in repoInfos)
            {
                this.Register(item);
            }
        }

        /// <summary>
        /// 指定された変更ファイルを適切な変更ファイル集合へ登録する
        /// </summary>
        public void Register(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
            {
                throw new ArgumentNullException("changedFile");
            }

            // The checks run in a fixed order and the first match wins, so a path that matches
            // both Common and a Class test goes only to Common. Reordering these blocks changes
            // the routing.
            if (changedFile.Path.IndicatesCommon())
            {
                this.Common.Register(changedFile);
                return;
            }

            if (changedFile.Path.IndicatesClassModule()
             || changedFile.Path.IndicatesClassNode()
             || changedFile.Path.IndicatesGroupClassModule())
            {
                this.Class.Register(changedFile);
                return;
            }

            if (changedFile.Path.IndicatesApplicationModule()
             || changedFile.Path.IndicatesApplicationNode()
             || changedFile.Path.IndicatesGroupApplicationModule())
            {
                this.Application.Register(changedFile);
                return;
            }

            // Any one of these five path tests sends the file to the System set.
            if (changedFile.Path.IndicatesSystemIOList()
             || changedFile.Path.IndicatesSystemVP()
             || changedFile.Path.IndicatesSystemRS()
             || changedFile.Path.IndicatesCIList()
             || changedFile.Path.IndicatesIOProfile())
            {
                this.System.Register(changedFile);
                return;
            }

            if (changedFile.Path.IndicatesModpack())
            {
                this.Modpack.Register(changedFile);
                return;
            }

            // A path that matches none of the tests, including this last one, is dropped without
            // error.
            if (changedFile.Path.IndicatesFDSDocument()
             || changedFile.Path.IndicatesTemplateDocument())
            {
                this.Document.Register(changedFile);
            }
        }
    }
}
