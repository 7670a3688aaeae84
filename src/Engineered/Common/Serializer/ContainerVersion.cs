/*
 * Stamps a container with the current format version and compares that version with another one to
 * decide compatibility. New instances copy the static major and minor values, and CompareTo ranks
 * this version against dst.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
    [DataContract]
    public class ContainerVersion
    {
        private static readonly short ContainerMajor;
        private static readonly short ContainerMinor;

        [DataMember]
        public short MajorVersion { get; private set; }

        [DataMember]
        public short MinorVersion { get; private set; }

        public ContainerVersion()
        {
            this.MajorVersion = ContainerMajor;
            this.MinorVersion = ContainerMinor;
        }

        public ComparisonResultState CompareTo(ContainerVersion dst)
        {
            if (dst == null) { throw new ArgumentNullException("dst"); }

            // For example, 2.1 against 3.0 gives INCOMPATIBLE, 3.0 against 2.5 gives
            // LOWER_VERSION, 2.1 against 2.4 gives EQUAL_MAJOR, and 2.1 against 2.1 gives EQUAL.
            if (this.MajorVersion < dst.MajorVersion) { return ComparisonResultState.INCOMPATIBLE; }
            if (this.MajorVersion > dst.MajorVersion) { return ComparisonResultState.LOWER_VERSION; }
            if (this.MinorVersion != dst.MinorVersion) { return ComparisonResultState.EQUAL_MAJOR; }
            return ComparisonResultState.EQUAL;
        }

        public enum ComparisonResultState
        {
            INCOMPATIBLE,
            EQUAL,
            EQUAL_MAJOR,
            LOWER_VERSION
        }
    }
}
