/*
 * An abstract invalid-data record that names a node by project and node path, together with a list
 * of related paths. It renders them as friendly paths for display and gives value equality:
 * project and node path must match, and the path lists are compared with
 * EnumeratorHelper.AreEquivalent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services {
    public abstract class InvalidDataInfoBaseForIOMNode : IInvalidDataInfo {
        /// <summary>
        /// Leaves no property null, so ToString formats output instead of returning an empty
        /// string.
        /// </summary>
        protected InvalidDataInfoBaseForIOMNode() {
            this.Project = new SystemProjectName(string.Empty);
            this.NodePath = new Rpr();
            this.Paths = new List<Rpr>();
        }

        /// <summary>
        /// Null arguments are rejected, but the list is stored by reference, so later changes by
        /// the caller show through Paths.
        /// </summary>
        protected InvalidDataInfoBaseForIOMNode(SystemProjectName project, Rpr nodePath, IList<Rpr> paths) {
            ArgumentChecker.CheckNull(project, nameof(project));
            ArgumentChecker.CheckNull(nodePath, nameof(nodePath));
            ArgumentChecker.CheckNull(paths, nameof(paths));

            this.Project = project;
            this.NodePath = nodePath;
            this.Paths = paths;
        }

        public SystemProjectName Project { get; set; }

        public Rpr NodePath { get; set; }

        public IList<Rpr> Paths { get; set; }

        public override string ToString() {
            // Public setters can null a property after construction, so any null property yields
            // an empty string rather than an exception.
            if (this.Paths == null || this.NodePath == null || this.Project == null) {
                return string.Empty;
            }

            // For node path A and paths B and C, this gives the friendly forms as "A from B, C".
            // With an empty Paths list it ends in "from " followed by nothing.
            return string.Format(CultureInfo.InvariantCulture, "{0} from {1}",
                this.GetFriendlyPath(this.NodePath),
                string.Join(", ",
                    this.Paths.Select(x => this.GetFriendlyPath(x)).ToArray()));
        }

        private string GetFriendlyPath(Rpr path) {
            return new FriendlyPath(path, this.Project).Path;
        }

        public override int GetHashCode() {
            // The hash follows Project and NodePath, so it changes whenever a public setter changes
            // them; don't mutate an instance while it sits in a hashed collection. Paths are left
            // out because Equals compares them regardless of order.
            int hash = this.Project == null ? 0 : this.Project.GetHashCode();
            return (hash * 397) ^ (this.NodePath == null ? 0 : this.NodePath.GetHashCode());
        }

        public override bool Equals(object obj) {
            var other = obj as InvalidDataInfoBaseForIOMNode;
            // Uses the overloaded operator, whose ReferenceEquals check ends the comparison when
            // both sides are null, so Equals is not called again.
            if (other == (InvalidDataInfoBaseForIOMNode)null) {
                return false;
            }

            if (!object.Equals(this.Project, other.Project)) {
                return false;
            }

            if (!object.Equals(this.NodePath, other.NodePath)) {
                return false;
            }

            if (this.Paths != null && other.Paths != null) {
                return EnumeratorHelper.AreEquivalent(this.Paths, other.Paths);
            }

            // If either list is null, the two are equal only when both are null.
            return this.Paths == null && other.Paths == null;
        }

        public static bool operator ==(InvalidDataInfoBaseForIOMNode c1, InvalidDataInfoBaseForIOMNode c2) {
            if (ReferenceEquals(c1, c2)) {
                return true;
            }

            // Only the left side is null here. A null right side with a non-null left side reaches
            // Equals, which returns false.
            if (ReferenceEquals(c1, null)) {
                return false;
            }

            return c1.Equals(c2);
        }

        public static bool operator !=(InvalidDataInfoBaseForIOMNode c1, InvalidDataInfoBaseForIOMNode c2) {
            // Negates ==, so null handling matches it.
            return !(c1 == c2);
        }
    }
}
