using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ModuleRule
{
    /// <summary>
    /// Contents of a module's rule file.
    /// </summary>
    public class ModuleRules
    {
        /// <summary>
        /// Gets or sets the rules by function block id and then by parameter name.
        /// </summary>
        public Dictionary<int, Dictionary<string, Rule.ModuleRule>> RuleSet { get; set; }
    }
}
