using System;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The station info class.
    /// </summary>
    public class StationInfo : IStationInfo {
        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public StationName Name { get; private set; }
        /// <summary>
        /// The station category property.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public VPProjectStationCategory Category { get; private set; }
        /// <summary>
        /// The station type property.
        /// </summary>
        /// <value>
        /// The type of the station.
        /// </value>
        public string StationType { get; private set; }
        /// <summary>
        /// The station type in VP property.
        /// </summary>
        /// <value>
        /// The type of the station in vp.
        /// </value>
        public string StationTypeInVP { get; private set; }
        /// <summary>
        /// The alias name property.
        /// </summary>
        /// <value>
        /// The name of the alias.
        /// </value>
        public string AliasName { get; private set; }
        /// <summary>
        /// The description comment property.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment { get; private set; }
        /// <summary>
        /// The station supported editor property.
        /// </summary>
        /// <value>
        /// The supported editor.
        /// </value>
        public StationSupportedEditors SupportedEditor { get; private set; }
        /// <summary>
        /// The define seq lib on ADSuite property.        
        /// </summary>
        /// <value>
        /// <c>true</c> if [define sequence library on AD suite]; otherwise, <c>false</c>.
        /// </value>
        public bool DefineSeqLibOnADSuite { get; private set; }
        /// <summary>
        /// The related urp property.
        /// </summary>
        /// <value>
        /// The related urp.
        /// </value>
        public Urp RelatedUrp { get; private set; }
        /// <summary>
        /// The source related urp property.
        /// </summary>
        /// <value>
        /// The source related urp.
        /// </value>
        public Urp SourceRelatedUrp { get; private set; }
        /// <summary>
        /// The project related urp property.
        /// </summary>
        /// <value>
        /// The project related urp.
        /// </value>
        public Urp ProjectRelatedUrp { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationInfo"/> class.
        /// </summary>
        /// <param name="cache">The cache.</param>
        /// <param name="relatedUrp">The related urp.</param>
        /// <param name="sourceRelatedUrp">The source related urp.</param>
        /// <param name="projectRelatedUrp">The project related urp.</param>
        /// <exception cref="System.ArgumentNullException">cache</exception>
        public StationInfo(IStationInfoCache cache, Urp relatedUrp, Urp sourceRelatedUrp, Urp projectRelatedUrp) {
            // Only the cache is checked; the three URPs may be null.
            if (cache == null) {
                throw new ArgumentNullException("cache");
            }

            // Values are copied from the cache once, so later changes to the cache do not show
            // here.
            Name = cache.Name;
            Category = cache.Category;
            StationType = cache.StationType;
            StationTypeInVP = cache.StationTypeInVP;
            AliasName = cache.AliasName;
            Comment = cache.Comment;
            SupportedEditor = cache.SupportedEditor;
            DefineSeqLibOnADSuite = cache.DefineSeqLibOnADSuite;

            RelatedUrp = relatedUrp;
            SourceRelatedUrp = sourceRelatedUrp;
            ProjectRelatedUrp = projectRelatedUrp;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to this
        /// instance; false otherwise.
        /// </returns>
        public override bool Equals(object obj) {
            StationInfo rhs = obj as StationInfo;
            if (rhs == null) {
                return false;
            }
            // Stations are equal by name only, so two StationInfo objects with different
            // categories or URPs but the same name are duplicates.
            return Name.Equals(rhs.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // Hashes on Name only, consistent with Equals.
            return Name.GetHashCode();
        }
    }
}
