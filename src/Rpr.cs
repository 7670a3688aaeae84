using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Repository-relative resource path. The path is kept with '\' between its nodes and without
    /// a separator at either end, so "/Data/Design/" and "Data\Design" are the same Rpr; the empty
    /// path is the repository root. Two Rprs are equal when their paths are equal (ordinal).
    /// </summary>
    [DataContract]
    public class Rpr
    {
        /// <summary>
        /// Separator of the nodes of a repository-relative path.
        /// </summary>
        private const char Separator = '\\';

        /// <summary>
        /// Separator that repository URLs and logs use; it is read as <see cref="Separator"/>.
        /// </summary>
        private const char UrlSeparator = '/';

        /// <summary>
        /// Gets the repository-relative path.
        /// </summary>
        [DataMember]
        public string RelativePath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rpr"/> class for the repository root.
        /// </summary>
        public Rpr()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rpr"/> class.
        /// </summary>
        /// <param name="relativePath">Path relative to the repository root, with '\' or '/'.</param>
        public Rpr(string relativePath)
        {
            ArgumentChecker.CheckNull(relativePath, "relativePath");
            this.RelativePath = relativePath.Replace(UrlSeparator, Separator).Trim(Separator);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rpr"/> class with the relative path of an
        /// Urp.
        /// </summary>
        public Rpr(IUrp urp)
            : this(CheckUrp(urp).RelativePath)
        {
        }

        /// <summary>
        /// Gets the nodes of the path, from the upmost to the leaf; none for the root.
        /// </summary>
        public IList<string> Nodes
        {
            get { return this.RelativePath.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// Gets the leaf node, or an empty string for the root.
        /// </summary>
        public string FileName
        {
            get { return this.RelativePath.Substring(this.RelativePath.LastIndexOf(Separator) + 1); }
        }

        /// <summary>
        /// Gets whether this is the repository root.
        /// </summary>
        public bool IsRoot
        {
            get { return this.RelativePath.Length == 0; }
        }

        /// <summary>
        /// Gets the document type, as <see cref="PathParser.GetDocumentType"/> tells it.
        /// </summary>
        public DocumentType DocumentType
        {
            get { return PathParser.GetDocumentType(this); }
        }

        /// <summary>
        /// Gets the file type, as <see cref="PathParser.GetFileType"/> tells it.
        /// </summary>
        public FileType FileType
        {
            get { return PathParser.GetFileType(this); }
        }

        /// <summary>
        /// Gets the module type, as <see cref="PathParser.GetModuleType"/> tells it.
        /// </summary>
        public ModuleTypeInternal ModuleType
        {
            get { return PathParser.GetModuleType(this); }
        }

        /// <summary>
        /// Gets the folder type, as <see cref="PathParser.GetFolderType"/> tells it.
        /// </summary>
        public FolderType FolderType
        {
            get { return PathParser.GetFolderType(this); }
        }

        /// <summary>
        /// Converts Urps into Rprs, in their order.
        /// </summary>
        public static IList<Rpr> Convert(IEnumerable<IUrp> urps)
        {
            ArgumentChecker.CheckNull(urps, "urps");
            return urps.Select(x => new Rpr(x)).ToList();
        }

        /// <summary>
        /// Writes paths as XML text, which <see cref="Deserialize"/> reads back.
        /// </summary>
        public static string Serialize(IEnumerable<Rpr> paths)
        {
            ArgumentChecker.CheckNull(paths, "paths");
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(string[])).Serialize(writer, paths.Select(x => x.RelativePath).ToArray());
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads paths that <see cref="Serialize"/> wrote.
        /// </summary>
        /// <exception cref="InvalidOperationException">The text is not such XML.</exception>
        public static IEnumerable<Rpr> Deserialize(string text)
        {
            ArgumentChecker.CheckNull(text, "text");
            using (var reader = new StringReader(text))
            {
                var paths = (string[])new XmlSerializer(typeof(string[])).Deserialize(reader);
                return paths.Select(x => new Rpr(x)).ToList();
            }
        }

        public override bool Equals(object obj)
        {
            Rpr other = obj as Rpr;
            return other != null && string.Equals(this.RelativePath, other.RelativePath, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return this.RelativePath.GetHashCode();
        }

        public override string ToString()
        {
            return this.RelativePath;
        }

        private static IUrp CheckUrp(IUrp urp)
        {
            ArgumentChecker.CheckNull(urp, "urp");
            return urp;
        }
    }
}
