using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of an application module together with the path of the application folder that holds
    /// it. Two names are equal when both parts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class ApplicationModuleName
    {
        /// <summary>
        /// Separates the folder path from the module name in the full name.
        /// </summary>
        private const string Separator = "\\";

        /// <summary>
        /// Gets the path of the folder that holds the module; empty for the top folder.
        /// </summary>
        [DataMember]
        public string Path { get; private set; }

        /// <summary>
        /// Gets the module name.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        public ApplicationModuleName(string path, string name)
        {
            this.Path = path;
            this.Name = name;
        }

        /// <summary>
        /// Gets the folder path and the module name joined, as in "Area1\Unit1\FIC100".
        /// </summary>
        public string FullName
        {
            get { return string.IsNullOrEmpty(this.Path) ? this.Name : this.Path + Separator + this.Name; }
        }

        public override bool Equals(object obj)
        {
            ApplicationModuleName other = obj as ApplicationModuleName;
            return other != null && string.Equals(this.Path, other.Path) && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.FullName == null ? 0 : this.FullName.GetHashCode();
        }
    }
}
