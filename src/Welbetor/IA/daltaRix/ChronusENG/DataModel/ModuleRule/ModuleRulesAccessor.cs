/*
 * Parses a module rule XML stream into a ModuleRules object whose RuleSet maps function block id,
 * then parameter name, to one rule. Read groups each Rule element under its id and builds its
 * action and condition lists through ReadExpression, which turns each Action or Condition element
 * into one expression of typed parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ModuleRule
{
    /// <summary>
    /// Reads the rules of a module's rule file, by function block id and parameter name:
    /// &lt;ModuleRules&gt;&lt;Rule FunctionBlockId="1" ParameterName="SH" IsEnabled="true"&gt;
    /// &lt;ActionCondition&gt;&lt;Action&gt;&lt;Parameter ValueType="Absolute" Value="100"/&gt;&lt;/Action&gt;
    /// &lt;Condition&gt;...&lt;/Condition&gt;&lt;/ActionCondition&gt;&lt;/Rule&gt;&lt;/ModuleRules&gt;.
    /// Each Action or Condition element is one expression. An empty stream gives null.
    /// </summary>
    public class ModuleRulesAccessor
    {
        public ModuleRules Read(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            // Only a seekable stream can be checked for length; an empty stream that cannot seek
            // is passed to the parser instead of giving null.
            if (stream.CanSeek && stream.Length == 0)
            {
                return null;
            }
            var ruleSet = new Dictionary<int, Dictionary<string, Rule.ModuleRule>>();
            foreach (var e in XDocument.Load(stream).Root.Elements("Rule"))
            {
                // A missing or non-numeric FunctionBlockId makes int.Parse throw; InvariantCulture
                // keeps the result independent of the machine's culture.
                int functionBlockId = int.Parse((string)e.Attribute("FunctionBlockId"), CultureInfo.InvariantCulture);
                Dictionary<string, Rule.ModuleRule> byParameter;
                // The inner dictionary is made on the first rule of each id, so rules with ids 1,
                // 1, 2 give two outer entries, the first holding two parameters.
                if (!ruleSet.TryGetValue(functionBlockId, out byParameter))
                {
                    byParameter = new Dictionary<string, Rule.ModuleRule>();
                    ruleSet.Add(functionBlockId, byParameter);
                }
                // Add throws on a second rule with the same id and parameter name, and the bool
                // cast throws if IsEnabled is missing.
                byParameter.Add((string)e.Attribute("ParameterName"), new Rule.ModuleRule
                {
                    IsEnabled = (bool)e.Attribute("IsEnabled"),
                    ActionConditionList = e.Elements("ActionCondition").Select(ac => new Rule.ActionCondition
                    {
                        ActionExpressionList = ac.Elements("Action").Select(ReadExpression).ToList(),
                        ConditionExpressionList = ac.Elements("Condition").Select(ReadExpression).ToList()
                    }).ToList()
                });
            }
            return new ModuleRules { RuleSet = ruleSet };
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws on a missing or unknown ValueType, while a
        /// missing Value gives null.
        /// </summary>
        private static Rule.Expression ReadExpression(XElement e)
        {
            return new Rule.Expression
            {
                RefObject = new Rule.ReferenceObject
                {
                    RefObjectParameters = e.Elements("Parameter").Select(p => new Rule.ReferenceObjectParameter
                    {
                        ValueType = (Rule.ReferenceObjectParameterType)Enum.Parse(typeof(Rule.ReferenceObjectParameterType), (string)p.Attribute("ValueType")),
                        Value = (string)p.Attribute("Value")
                    }).ToList()
                }
            };
        }
    }
}
