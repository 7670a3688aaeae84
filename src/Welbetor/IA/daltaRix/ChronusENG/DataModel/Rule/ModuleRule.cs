using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// Rule of one parameter of a function block in a module's rule file.
    /// </summary>
    public class ModuleRule
    {
        /// <summary>
        /// Gets or sets a value showing whether the rule is in use.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the actions and conditions of the rule.
        /// </summary>
        public IList<ActionCondition> ActionConditionList { get; set; }
    }
}
