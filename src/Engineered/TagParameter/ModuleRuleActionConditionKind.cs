namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// TagParameterEditorのRuleの種別を通信用に定義したEnum
    /// </summary>
    public enum ModuleRuleActionConditionKind
    {
        /// <remarks>
        /// 規定値
        /// </remarks>
        None       = 0,

        /// <remarks>
        /// Actionであることを示す
        /// </remarks>
        Action     = 1,

        /// <remarks>
        /// Conditionであることを示す
        /// </remarks>
        Condition  = 2,
    }
}
