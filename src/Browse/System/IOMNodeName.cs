namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The IOM node name class.
    /// </summary>
    public class IOMNodeName {

        /// <summary>
        /// The IOM name property.
        /// </summary>
        /// <value>
        /// The io m.
        /// </value>
        public string IOM { get; private set; }

        /// <summary>
        /// The IOM node name property.
        /// </summary>
        /// <value>
        /// The io m node.
        /// </value>
        public string IOMNode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOMNodeName"/> class.
        /// </summary>
        /// <param name="iomName">Name of the iom.</param>
        /// <param name="iomNodeName">Name of the iom node.</param>
        public IOMNodeName(string iomName, string iomNodeName) {
            // Both parts are stored unchecked; either one null makes Equals throw
            // NullReferenceException.
            IOM = iomName;
            IOMNode = iomNodeName;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            IOMNodeName that = obj as IOMNodeName;
            // Passes a null "that" on when obj is not an IOMNodeName, and the typed overload turns
            // that into false.
            return this.Equals(that);
        }

        /// <summary>
        /// Equalses the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool Equals(IOMNodeName other) {
            if (other == null) {
                return false;
            }

            // Both parts are compared ordinally and case-sensitively; names differing only in case
            // are distinct.
            if (!IOM.Equals(other.IOM)) {
                return false;
            }

            if (!IOMNode.Equals(other.IOMNode)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // The tuple hash combines both parts and tolerates nulls, so hashing never throws even
            // when Equals would.
            return new global::System.Tuple<string, string>(IOM, IOMNode).GetHashCode();
        }
    }
}
