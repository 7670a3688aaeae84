namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// Implicit values: TagName is 0 and ElementName is 1. Reordering the members changes them.
    /// </summary>
    public enum AnalysisCandidateKeyType
    {
        /// <summary>
        /// タグ名
        /// </summary>
        TagName,

        /// <summary>
        /// 要素名
        /// </summary>
        ElementName,
    }
}
