using System;
using System.Diagnostics.CodeAnalysis;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Browse view of a system project with its identity, version, attributes and source location.
    /// </summary>
    public interface ISystemProjectInfo
    {
        #region Property

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        SystemProjectId Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        SystemProjectName Name { get; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        string Comment { get; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Attribute is hidden from docs but stays public for other modules.
        /// </summary>
        [SuppressMessage("Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "May use by outside module.")]
        ProjectAttributes Attribute { get; }

        /// <summary>
        /// Gets the location of source file.
        /// </summary>
        string LocationOfSystemProject { get; }

        /// <summary>
        /// Gets the related urp set.
        /// </summary>
        Urp RelatedUrp { get; }

        /// <summary>
        /// Tells whether FIO for FFCSC may be created; its cache holds this as the int
        /// ExpandFIOForFFCSC.
        /// </summary>
        bool CanCreateFIO4FFCSC { get; }
        #endregion
    }
}
