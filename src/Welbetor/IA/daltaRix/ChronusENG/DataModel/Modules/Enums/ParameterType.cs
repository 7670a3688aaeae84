namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Value type of a tag parameter.
    /// </summary>
    public enum ParameterType
    {
        /// <summary>Signed 8-bit integer.</summary>
        SByte,

        /// <summary>Unsigned 8-bit integer.</summary>
        Byte,

        /// <summary>Signed 16-bit integer.</summary>
        Int16,

        /// <summary>Unsigned 32-bit integer.</summary>
        UInt32,

        /// <summary>Signed 64-bit integer.</summary>
        Int64,

        /// <summary>Unsigned 64-bit integer.</summary>
        UInt64,

        /// <summary>Double-precision floating point number.</summary>
        Double,

        /// <summary>Single-precision floating point number.</summary>
        Float,

        /// <summary>String.</summary>
        String
    }
}
