/*
 * Describes an invalid profile reference found in an I/O file, identified by profile id, PID tag
 * and the file's Rpr. The file is either a safety I/O list, located by its list name, or a safety
 * I/O definition, located by a project name. ToString, CompareTo and Equals each branch on the
 * Rpr's file type to decide which of the two applies. A sort puts I/O list entries before the
 * others, orders by file location, then orders by PID tag.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// プロファイル名DataInfoクラス。
    /// EBDファイル内で参照されているプロファイル名の、
    /// 無効データに関する情報を保持します。
    /// </summary>
    [DataContract]
    public class InvalidDataIOParameterProfileProfileInfo : IInvalidDataInfo, IComparable, IComparable<InvalidDataIOParameterProfileProfileInfo>
    {
        /// <summary>
        /// Cache for IODefinitionFriendlyPath; filled on first read and never cleared when Rpr or
        /// ProjectName change.
        /// </summary>
        private string _ioDefinitionFriendlyPath;
        
        /// <summary>
        /// Profile id and PID tag must be non-empty and rpr non-null before anything is stored.
        /// </summary>
        public InvalidDataIOParameterProfileProfileInfo(string profileId, string pidTag, Rpr rpr, string ioListName, SystemProjectName pjtName)
        {
            ArgumentChecker.CheckNullOrEmpty(profileId, nameof(profileId));
            ArgumentChecker.CheckNullOrEmpty(pidTag, nameof(pidTag));
            ArgumentChecker.CheckNull(rpr, nameof(rpr));
            ProfileId = profileId;
            PIDTag = pidTag;
            Rpr = rpr;

            // At least one location is required: a non-empty list name or a project.
            if (string.IsNullOrEmpty(ioListName) && pjtName == null)
                throw new ArgumentNullException("ioListName and pjtName is null");

            // Exactly one location is kept. An empty list name stores the project; otherwise the
            // list name is stored and ProjectName stays null even if a project was passed.
            if (string.IsNullOrEmpty(ioListName) && pjtName != null)
                ProjectName = pjtName;
            else
                IOListName = ioListName;
        }

        /// <summary>
        /// Passing an empty list name forces the project branch, so a null pjtName here throws
        /// ArgumentNullException.
        /// </summary>
        public InvalidDataIOParameterProfileProfileInfo(string profileId, string pidTag, Rpr rpr,SystemProjectName pjtName)
            : this(profileId, pidTag, rpr, string.Empty, pjtName)
        {
            // do nothing
        }

        /// <summary>
        /// Passing a null project means ioListName must be non-empty, or the main constructor
        /// throws.
        /// </summary>
        public InvalidDataIOParameterProfileProfileInfo(string profileId, string pidTag, Rpr rpr, string ioListName)
            : this(profileId, pidTag, rpr, ioListName, null)
        {
            // do nothing
        }
        /// <summary>
        /// ProfileId
        /// </summary>
        [DataMember]
        public string ProfileId { get; set; }
        /// <summary>
        /// Rpr
        /// </summary>
        [DataMember]
        public Rpr Rpr { get; set; }
        [DataMember]
        public string PIDTag { get; set; }
        [DataMember]
        public SystemProjectName ProjectName { get; set; }
        [DataMember]
        public string IOListName { get; set; }

        /// <summary>
        /// The cache is refilled whenever it holds an empty string; for a SafetyIOList file
        /// GetProjectPath returns empty, so that case recomputes on every read.
        /// </summary>
        public string IODefinitionFriendlyPath
        {
            get
            {
                if (string.IsNullOrEmpty(_ioDefinitionFriendlyPath))
                {
                    _ioDefinitionFriendlyPath = GetProjectPath();
                }
                return _ioDefinitionFriendlyPath;
            }
        }
        public override string ToString()
        {
            string filePath = string.Empty;
            // SafetyIOList files are named by IOListName and SafetyIODefinition files by the
            // project path; any other file type leaves the location empty, giving ":" followed by
            // the tag.
            switch (Rpr.FileType)
            {
                case FileType.SafetyIOList:
                    filePath = IOListName;
                    break;
                case FileType.SafetyIODefinition:
                    filePath = GetProjectPath();
                    break;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", filePath, PIDTag);
        }

        /// <summary>
        /// Null sorts before everything. A SafetyIOList entry comes before any other file type; any
        /// other pair of differing types returns 1. Entries with different Rpr values are ordered
        /// by location text, and entries with the same Rpr by PID tag, both with culture-sensitive
        /// String.Compare.
        /// </summary>
        public int CompareTo(InvalidDataIOParameterProfileProfileInfo other)
        {
            if (ReferenceEquals(other, null)) return 1;
            if (Rpr.FileType != other.Rpr.FileType)
            {
                if (Rpr.FileType == FileType.SafetyIOList) return -1;
                return 1;
            }
            if (! Equals(Rpr, other.Rpr))
            {
                string thisPath, otherPath;
                if (Rpr.FileType == FileType.SafetyIOList)
                {
                    thisPath = IOListName;
                    otherPath = other.IOListName;
                }
                else
                {
                    thisPath = GetProjectPath();
                    otherPath = other.GetProjectPath();
                }

                return String.Compare(thisPath, otherPath);
            }

            return String.Compare(PIDTag, other.PIDTag);
        }

        public int CompareTo(object obj) 
        {
            if (obj == null) return 1;
            // Requires the exact runtime type; a subclass instance also throws ArgumentException.
            if (GetType() != obj.GetType()) throw new ArgumentException("Mismatch Object type. other=" + obj.GetType());
            return CompareTo(obj as InvalidDataIOParameterProfileProfileInfo);
        }

        public override int GetHashCode()
        {
            // The hash covers location and PID tag but not ProfileId; objects that differ only in
            // profile id share a hash, which Equals still tells apart.
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            InvalidDataIOParameterProfileProfileInfo other = obj as InvalidDataIOParameterProfileProfileInfo;
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // The profile id, the Rpr and the PID tag must all match before the location is
            // compared.
            if (!ProfileId.Equals(other.ProfileId))
            {
                return false;
            }
            if (!Rpr.Equals(other.Rpr))
            {
                return false;
            }
            if (!PIDTag.Equals(other.PIDTag))
            {
                return false;
            }
            // The location compared depends on this object's file type: the list name for I/O
            // lists, the project for definitions.
            switch (Rpr.FileType)
            {
                case FileType.SafetyIOList:
                    if (!IOListName.Equals(other.IOListName))
                    {
                        return false;
                    }
                    return true;
                case FileType.SafetyIODefinition:
                    if (!ProjectName.Equals(other.ProjectName))
                    {
                        return false;
                    }
                    return true;
                default:
                    // Equality is defined only for the two safety file types; any other file type
                    // throws here, even when all other fields match.
                    throw new InvalidDataException("Rpr is not SafetyIOList or SafetyIODefinition. Rpr= " + Rpr.RelativePath);
            }
            
        }

        public static bool operator ==(InvalidDataIOParameterProfileProfileInfo c1, InvalidDataIOParameterProfileProfileInfo c2)
        {
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }
            if (ReferenceEquals(c1, null))
            {
                return false;
            }
            return c1.Equals(c2);
        }

        public static bool operator !=(InvalidDataIOParameterProfileProfileInfo c1, InvalidDataIOParameterProfileProfileInfo c2)
        {
            return !(c1 == c2);
        }

        /// <summary>
        /// Gives the project-relative folder of a definition file, and the empty string for a
        /// SafetyIOList file.
        /// </summary>
        public string GetProjectPath()
        {
            if (Rpr.FileType == FileType.SafetyIOList)
                return string.Empty;

            // The first six nodes of the Rpr are dropped before the rest is joined.
            var nodes = this.Rpr.Nodes.Skip(6);
            var parentNode = this.ProjectName.Name;
            // Every node equal to the file name is left out. Example: remaining nodes A, B and
            // def.x with file name def.x under project Proj give Proj\A\B.
            return Path.Combine(parentNode, string.Join(Path.DirectorySeparatorChar.ToString(), (from n in nodes where n != Rpr.FileName select n).ToArray()));
        }
    }
}
