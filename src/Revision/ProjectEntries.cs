namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines paths and status with the project
    /// </summary>
    [DataContract]
    public class ProjectEntries
    {
        /// <summary>
        /// Represent ProjectId.
        /// </summary>
        [DataMember(Name = "projectId_")]
        private ProjectId projectId_;

        /// <summary>
        /// Represent Paths.
        /// </summary>
        [DataMember(Name = "paths_")]
        private IList<Rpr> paths_;

        /// <summary>
        /// Represent value is recursive.
        /// </summary>
        [DataMember(Name = "isRecursive_")]
        private bool isRecursive_;

        /// <summary>
        /// Represent lock datetime.
        /// </summary>
        [DataMember(Name = "lockedDateTime_")]
        private DateTime? lockedDateTime_;

        /// <summary>
        /// Gets the represent ProjectId.
        /// </summary>
        public ProjectId ProjectId
        {
            get { return this.projectId_; }
        }

        /// <summary>
        /// Gets the represent Paths.
        /// </summary>
        public IList<Rpr> Paths
        {
            get { return this.paths_; }
        }

        /// <summary>
        /// Gets the represent value.
        /// </summary>
        public bool IsRecursive
        {
            get { return this.isRecursive_; }
        }

        /// <summary>
        /// Gets the LockedDateTime.
        /// </summary>
        public DateTime? LockedDateTime
        {
            get { return this.lockedDateTime_; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectEntries"/> class.
        /// </summary>
        /// <param name="projectId">target ProjectId.</param>
        /// <param name="paths">An Rpr.</param>
        /// <param name="isRecursive">An isRecursive.</param>
        /// <param name="lockedDateTime">An lockedDateTime.</param>
        public ProjectEntries(ProjectId projectId, IEnumerable<Rpr> paths, bool isRecursive, DateTime? lockedDateTime = null)
        {
            // The project id and the time are stored without a check; a null time means no lock
            // time is recorded.
            this.projectId_ = projectId;
            // The paths are copied into a new list, so later changes to the caller's sequence are
            // not seen; a null paths argument throws here.
            this.paths_ = paths.ToList();
            this.isRecursive_ = isRecursive;
            // These fields carry data contract names, so renaming a field without keeping its name
            // breaks serialized data.
            this.lockedDateTime_ = lockedDateTime;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectEntries"/> class.
        /// </summary>
        /// <param name="projectId">target ProjectId.</param>
        /// <param name="targets">An Urp.</param>
        /// <param name="isRecursive">An isRecursive.</param>
        /// <param name="lockedDateTime">An lockedDateTime.</param>
        public ProjectEntries(ProjectId projectId, IEnumerable<Urp> targets, bool isRecursive, DateTime? lockedDateTime = null)
            : this(projectId, targets.Select(x => new Rpr(x)), isRecursive, lockedDateTime)
        {
        }
    }
}
