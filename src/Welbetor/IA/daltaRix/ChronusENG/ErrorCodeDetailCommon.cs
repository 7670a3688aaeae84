namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Detail codes that any sub-category may raise; an <see cref="ErrorCode"/> is made from one
    /// of them and the sub-category at hand.
    /// </summary>
    public static class ErrorCodeDetailCommon
    {
        /// <summary>
        /// A database statement failed.
        /// </summary>
        public const uint DatabaseError = 0x01000001;
    }
}
