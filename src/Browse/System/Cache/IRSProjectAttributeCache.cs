/*
 * Read-only cached attributes of an RS project station: station name, database revision, project
 * attributes, and creation revision.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSProjectAttributeCache
    {
        #region プロパティ

        StationName Name { get; }

        string DBRevision { get; }

        ProjectAttributes Attribute { get; }

        string CreateRevision { get; }
    
        #endregion
    }
}
