using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Runtime.Serialization;
using Model = Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Class that represents the global module meta information in a class tree.
    /// </summary>
    [DataContract]
    public class GlobalModuleMeta
    {
        /// <summary>
        /// Gets the ID of a global module.
        /// </summary>
        [DataMember]
        public GlobalModuleId Id { get; set; }

        /// <summary>
        /// Gets the secured flag of a global module.
        /// </summary>
        [DataMember]
        public bool Secured { get; set; }

        /// <summary>
        /// Gets the global module version information of a global module.
        /// </summary>
        [DataMember]
        public GlobalModuleVersionMeta Version { get; set; }

        /// <summary>
        /// Gets the comment of a global module.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// With the parameterless constructor and public setters, both Parse and the field-by-field
        /// copy in ClassModuleMeta.Parse can build instances. No invariant is enforced.
        /// </summary>
        public GlobalModuleMeta()
        {

        }

        /// <summary>
        /// Parses a given object and returns a meta information object of global module.
        /// </summary>
        /// <param name="globalModule">GlobalModule object</param>
        /// <returns></returns>
        public static GlobalModuleMeta Parse(Model.GlobalModule globalModule)
        {
            // globalModule.Version is dereferenced unconditionally, so a global module with no
            // version throws NullReferenceException. Callers check only that globalModule itself
            // is non-null.
            return new GlobalModuleMeta()
            {
                Id = globalModule.Id,
                Comment = globalModule.Comment,
                Secured = globalModule.Secured,
                Version = new GlobalModuleVersionMeta()
                {
                    Major = globalModule.Version.Major,
                    Minor = globalModule.Version.Minor,
                    Comment = globalModule.Version.Comment
                }
            };
        }
    }
}
