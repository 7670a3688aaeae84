/*
 * Carries the read-only properties of a system project, with equality and hashing based on Id
 * alone. The values are set only through the constructor.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public partial class SystemProjectInfo : ISystemProjectInfo
    {
        public SystemProjectId Id
        {
            get;
            private set;
        }

        public SystemProjectName Name
        {
            get;
            private set;
        }

        public string Comment
        {
            get;
            private set;
        }

        public string Version
        {
            get;
            private set;
        }

        public ProjectAttributes Attribute
        {
            get;
            private set;
        }

        public string LocationOfSystemProject
        {
            get;
            private set;
        }

        public Urp RelatedUrp
        {
            get;
            private set;
        }

        public bool CanCreateFIO4FFCSC
        {
            get;
            private set;
        }

        /// <summary>
        /// expandFIOForFFCSC is an integer flag. Convert.ToBoolean maps 0 to false and any other
        /// value, such as 1 or 2, to true.
        /// </summary>
        public SystemProjectInfo(SystemProjectId id, SystemProjectName name, string comment, string version, ProjectAttributes attribute, string location, int expandFIOForFFCSC, Urp relatedUrp)
        {
            this.Id = id;
            this.Name = name;
            this.Comment = comment;
            this.Version = version;
            this.Attribute = attribute;
            this.LocationOfSystemProject = location;
            this.RelatedUrp = relatedUrp;
            this.CanCreateFIO4FFCSC = Convert.ToBoolean(expandFIOForFFCSC);
        }

        /// <summary>
        /// Two infos are equal when their Ids are equal, whatever their names, versions or other
        /// properties. Null or an object of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var souceConcrete = obj as SystemProjectInfo;
            if (souceConcrete == null)
            {
                return false;
            }

            return this.Id.Equals(souceConcrete.Id);
        }

        /// <summary>
        /// Hashes Id only, matching Equals, so infos that are equal produce the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
