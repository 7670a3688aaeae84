/*
 * Holds the three change dictionaries of one CIList group (changed ids, root folders and meta
 * files) as one object, and CIListChangedFileSet builds one for its system group and one for its
 * field group. The constructor throws for any null dictionary and stores the given ones, and the
 * private setters keep them fixed afterwards.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class ChangedFileSubset<TypeOfID, TypeOfChangedFileInfo>
        where TypeOfID : class
        where TypeOfChangedFileInfo : class {
            #region プロパティ
            public ChangedFileDictionary<TypeOfID> ChangedId { get; private set; }
            public ChangedFileDictionary<TypeOfChangedFileInfo> RootFolders { get; private set; }
            public ChangedFileDictionary<TypeOfChangedFileInfo> MetaFiles { get; private set; }
            #endregion

            #region コンストラクタ
            public ChangedFileSubset(ChangedFileDictionary<TypeOfID> changedId, ChangedFileDictionary<TypeOfChangedFileInfo> rootFolders, ChangedFileDictionary<TypeOfChangedFileInfo> metaFiles) {
                ArgumentChecker.CheckNull(changedId, "changedId");
                ArgumentChecker.CheckNull(rootFolders, "rootFolders");
                ArgumentChecker.CheckNull(metaFiles, "metaFiles");

                this.ChangedId = changedId;
                this.RootFolders = rootFolders;
                this.MetaFiles = metaFiles;
            }
            #endregion
    }
}
