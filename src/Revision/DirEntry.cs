/*
 * Holds a directory entry's author, size, property flag, node kind, revision and time, copied
 * either from a SharpSvn SvnDirEntry or from explicit values, and compares entries by value over
 * all six fields.
 */
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using System;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    public class DirEntry
    {
        public string Author { get; private set; }
        public long FileSize { get; private set; }
        public bool HasProperties { get; private set; }
        public NodeKind NodeKind { get; private set; }
        public long Revision { get; private set; }
        public DateTime Time { get; private set; }
        
        /// <summary>
        /// Copies each field and converts the SharpSvn node kind to the service's NodeKind; a null
        /// source throws ArgumentNullException.
        /// </summary>
        public DirEntry(SvnDirEntry org) {
            if (org == null) {
              throw new ArgumentNullException("org");
            } else {
              this.Author = org.Author;
              this.FileSize = org.FileSize;
              this.HasProperties = org.HasProperties;
              this.NodeKind = NodeKindUtility.ConvertFromSharpSvn(org.NodeKind);
              this.Revision = org.Revision;
              this.Time = org.Time;
            }
        }
        /// <summary>
        /// Takes the values as given, with no checks, so Author may be null.
        /// </summary>
        public DirEntry(string author, long fileSize, bool hasProperties, NodeKind nodeKind, long revision, DateTime time) {
            this.Author = author;
            this.FileSize = fileSize;
            this.HasProperties = hasProperties;
            this.NodeKind = nodeKind;
            this.Revision = revision;
            this.Time = time;
        }
        public override int GetHashCode()
        {
            // Hashes an anonymous object built from the same six fields that Equals compares, so
            // equal entries produce equal hashes.
            return new
            {
                  this.Author
                , this.FileSize
                , this.HasProperties
                , this.NodeKind
                , this.Revision
                , this.Time
            }.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Null and objects of any other type are never equal.
            var target = obj as DirEntry;
            if (target == null) {
                return false;
            }
            return this.Equals(target);
        }
        public bool Equals(DirEntry other)
        {
            if(other == null) {
                return false;
            }
            // String != compares by value, and two null authors count as equal.
            if (this.Author != other.Author) {
                return false;
            }
            if (this.FileSize != other.FileSize) {
                return false;
            }
            if (this.HasProperties != other.HasProperties) {
                return false;
            }
            if (this.NodeKind != other.NodeKind) {
                return false;
            }
            if (this.Revision != other.Revision) {
                return false;   
            }
            // object.Equals boxes both DateTime values and delegates to DateTime.Equals.
            if (!object.Equals(this.Time, other.Time)) {
                return false;
            }
            return true;
        }
    }    
}
