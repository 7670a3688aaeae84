using System.Diagnostics.CodeAnalysis;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of one station in a system project, combining VP category, type names, alias and
    /// the editor that handles it.
    /// </summary>
    public interface IStationInfo
    {
        #region Property

        /// <summary>
        /// Gets the name.
        /// </summary>
        StationName Name { get; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        VPProjectStationCategory Category { get; }

        /// <summary>
        /// Gets the type of the station.
        /// </summary>
        string StationType { get; }

        /// <summary>
        /// Gets the type of the station in VP.
        /// </summary>
        string StationTypeInVP { get; }

        /// <summary>
        /// Gets the name of the alias.
        /// </summary>
        string AliasName { get; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        string Comment { get; }

        /// <summary>
        /// Gets the supported editor.
        /// </summary>
        StationSupportedEditors SupportedEditor { get; }

        /// <summary>
        ///  Gets whether Sequence Library definitions are supported in AD-Suite.
        /// </summary>
        bool DefineSeqLibOnADSuite { get; }

        /// <summary>
        /// Gets the related urp set.
        /// </summary>
        Urp RelatedUrp { get; }

        /// <summary>
        /// Gets the source station related urp set.
        /// This property is hened in order FCS to correspond to VP and RS.
        /// </summary>
        [SuppressMessage("Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "May use by outside module.")]
        Urp SourceRelatedUrp { get; }

        /// <summary>
        /// Gets the project station related urp set.
        /// This property is hened in order FCS to correspond to VP and RS.
        /// </summary>
        [SuppressMessage("Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "May use by outside module.")]
        Urp ProjectRelatedUrp { get; }
        #endregion
    }
}
