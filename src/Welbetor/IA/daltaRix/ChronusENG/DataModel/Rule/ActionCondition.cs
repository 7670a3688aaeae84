using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// Actions of a rule together with the conditions under which they run.
    /// </summary>
    public class ActionCondition
    {
        /// <summary>
        /// Gets or sets the expressions of the actions.
        /// </summary>
        public IList<Expression> ActionExpressionList { get; set; }

        /// <summary>
        /// Gets or sets the expressions of the conditions.
        /// </summary>
        public IList<Expression> ConditionExpressionList { get; set; }
    }
}
