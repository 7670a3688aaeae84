/*
 * Central factory for Urp paths tied to one path holder, and owner of the per-area helpers, each
 * of which receives this instance. The constructor stores the path holder first, because Root,
 * Template and VersionManagement are created through CreateUrp, which needs it.
 */
using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    internal class UrpHelper : IUrpHelper, IUrpCreator
    {
        private Revision.IPathHolder pathHolder;

        public Urp Root { get;private set;}

        public Urp Template { get; private set; }

        public Urp VersionManagement { get; private set; }

        public IGeneralUrpHelper GeneralUrpHelper { get; private set; }

        public IDocumentUrpHelper Document { get; private set; }

        public IModpackUrpHelper Modpack { get; private set; }

        public IAlarmProfileUrpHelper AlarmProfile { get; private set; }

        public IClassModuleUrpHelper ClassModule { get; private set; }

        public IApplicationModuleUrpHelper ApplicationModule { get; private set; }
        public ISystemStructureUrpHelper SystemStructure { get; private set; }

        public Urp CreateUrp(string relativePath)
        {
            return new Urp(relativePath, this.pathHolder);
        }

        public Urp CreateUrpFromAbsolutePath(string absolutePath)
        {
            // Strips the working copy path only when it is a prefix. The match ignores case, and
            // the prefix is escaped so its characters are matched literally. An absolute path
            // outside the working copy passes through unchanged.
            string relativePath = System.Text.RegularExpressions.Regex.Replace(absolutePath, "^" + System.Text.RegularExpressions.Regex.Escape(this.pathHolder.WorkingCopyPath), "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Turns separators into backslashes and trims them from both ends. For example,
            // working copy C:\wc and path c:\WC\Doc\a.txt give Doc\a.txt.
            relativePath = relativePath.Replace(System.IO.Path.DirectorySeparatorChar, '\\').Trim('\\');
            return this.CreateUrp(relativePath);
        }
        internal UrpHelper(Revision.IPathHolder pathHolder)
        {
            this.pathHolder = pathHolder;
            this.Root = this.CreateUrp("");
            this.Template = this.CreateUrp(FolderStructureDefinition.TEMPLATE_FOLDER_PATH);
            this.VersionManagement = this.CreateUrp(FolderStructureDefinition.VERSION_MANAGEMENT_FOLDER_PATH);
            this.GeneralUrpHelper = new GeneralUrpHelper(this);
            this.Document = new DocumentUrpHelper(this);
            this.Modpack = new ModpackUrpHelper(this);
            this.ClassModule = new ClassModuleUrpHelper(this);
            this.ApplicationModule = new ApplicationModuleUrpHelper(this);
            this.AlarmProfile = new AlarmProfileUrpHelper(this);
            this.SystemStructure = new SystemStructureUrpHelper(this);
        }
    }
}
