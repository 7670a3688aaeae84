using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ModuleRule;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Turns a module rule stream into two tables: one row per enabled rule in ENG_MODULE_RULE_CMN,
    /// and one row per referenced parameter in ENG_MODULE_RULE_ACTION, linked by RULE_ID.
    /// </summary>
    public class ModuleRuleFileReader : IEngineeredFileHandler
    {
        private readonly ILogger logger;

        internal ModuleRuleFileReader()
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>Read and parse module rule file and create DataSet.</summary>
        /// <param name="stream">Module Rule stream.</param>
        /// <exception cref="InvalidDataException">If the file doesn't contain valid data.</exception>
        /// <returns></returns>
        public DataSet Read(Stream stream)
        {
            // The method name is taken at run time so the IN and OUT debug lines share one label.
            var mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", mn);

            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            
            // The data set is built before parsing, so an empty stream still returns both tables
            // with their columns and no rows.
            var dataSet = CreateDataSet();

            try
            {
                // Any failure in parsing or in filling the tables is rethrown below as
                // InvalidDataException, so callers see a single exception type for a bad file.
                var moduleRules = new ModuleRulesAccessor().Read(stream);

                // Stream can be empty.
                if (moduleRules != null && moduleRules.RuleSet != null)
                {
                    AddRuleSet(dataSet, moduleRules.RuleSet);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception and its message is passed
                // on unchanged.
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterFileReaderInvalidData,
                    ex.Message,
                    ex);
            }
            
            this.logger.Debug("{0} OUT", mn);
            return dataSet;
        }

        /// <summary>Create and seup DataSet.</summary>
        /// <returns>new DataSet instance.</returns>
        private static DataSet CreateDataSet()
        {
            var dataSet = new DataSet();
            // Invariant culture on the data set and on each table keeps string comparison and
            // formatting the same on every machine locale.
            dataSet.Locale = CultureInfo.InvariantCulture;

            var cmnTable = dataSet.Tables.Add("ENG_MODULE_RULE_CMN");
            cmnTable.Locale = CultureInfo.InvariantCulture;
            // The column names here must match the Columns constants, because rows are filled by
            // name through SetField.
            cmnTable.Columns.Add("RULE_ID", typeof(string));                  // rule id
            cmnTable.Columns.Add("FUNCTION_BLOCK_ID", typeof(int));           // function block id
            cmnTable.Columns.Add("PARAM_NAME", typeof(string));               // target parameter name

            var actionTable = dataSet.Tables.Add("ENG_MODULE_RULE_ACTION");
            actionTable.Locale = CultureInfo.InvariantCulture;
            actionTable.Columns.Add("ACTION_ID", typeof(string));             // action id
            actionTable.Columns.Add("RULE_ID", typeof(string));               // rule id
            actionTable.Columns.Add("REFOBJPRM_VALUETYPE", typeof(int));      // value type
            actionTable.Columns.Add("REFOBJPRM_VALUE", typeof(string));       // value
            actionTable.Columns.Add("ACTION_CONDITION_KIND", typeof(int));    // action or condition

            return dataSet;
        }

        /// <summary>Add rue set in module rule to DataSet.</summary>
        /// <param name="dataSet">DataSet in which rule set add.</param>
        /// <param name="ruleSet">Rule set.</param>
        private static void AddRuleSet(
            DataSet dataSet, 
            Dictionary<int, Dictionary<string, ModuleRule>> ruleSet)
        {
            var cmnTable = dataSet.Tables["ENG_MODULE_RULE_CMN"];
            var actionTable = dataSet.Tables["ENG_MODULE_RULE_ACTION"];

            // The outer key is the function block id and the inner key is the parameter name, so
            // each rule is identified by that pair.
            foreach (var byFunctionBlockIdPair in ruleSet)
            {
                foreach (var byParameterNamePair in byFunctionBlockIdPair.Value)
                {
                    // Skip invalid rule.
                    if (!byParameterNamePair.Value.IsEnabled)
                    {
                        // A disabled rule writes neither its common row nor any action rows.
                        continue;
                    }

                    // Rule ids are new GUIDs on every read, so the same file gives different
                    // RULE_ID values each time. They only link rows within one returned data set.
                    var ruleId = Guid.NewGuid().ToString().ToUpperInvariant();
                    AddRule(cmnTable, ruleId, byFunctionBlockIdPair.Key, byParameterNamePair.Key);
                    AddActionsAndConditions(actionTable, ruleId, byParameterNamePair.Value);
                }
            }
        }
        
        /// <summary>Add rule to table.</summary>
        /// <param name="table">Table in which rule added.</param>
        /// <param name="ruleId">Rule ID.</param>
        /// <param name="functionBlockId">Function Block ID.</param>
        /// <param name="parameterName">Parameter name.</param>
        private static void AddRule(
            DataTable table,
            string ruleId,
            int functionBlockId,
            string parameterName)
        {
            var row = table.NewRow();
            row.SetField(Columns.RuleId, ruleId);
            row.SetField(Columns.FunctionBlockId, functionBlockId);
            row.SetField(Columns.ParameterName, parameterName);
            table.Rows.Add(row);
        }

        /// <summary>Get reference object parameters.</summary>
        /// <param name="actionConditionList">Action or condition list.</param>
        /// <param name="kind">Kind.</param>
        /// <returns>reference object paratmeters.</returns>
        private static IEnumerable<ReferenceObjectParameter> GetReferenceObjectParameters(
            IList<ActionCondition> actionConditionList,
            ModuleRuleActionConditionKind kind)
        {
            // Every expression of the chosen kind is flattened into its reference object
            // parameters. Only Absolute and Relative value types are kept.
            return actionConditionList
                .SelectMany(actionContidion => SelectExpressonList(actionContidion, kind), (actionContidion, expression) => new { actionContidion, expression })
                .SelectMany(c => c.expression.RefObject.RefObjectParameters, (c, refObjectParameter) => new { c, refObjectParameter })
                .Where(c => 
                    c.refObjectParameter.ValueType == ReferenceObjectParameterType.Absolute || 
                    c.refObjectParameter.ValueType == ReferenceObjectParameterType.Relative)
                .Select(c => c.refObjectParameter)
                .Distinct();
        }

        /// <summary>Add reference object parameters actions and conditions in DataTable.</summary>
        /// <param name="table">Table in which reference object parameters are added.</param>
        /// <param name="ruleId">Rule ID.</param>
        /// <param name="refObjectParameter">Reference object parameter.</param>
        /// <param name="kind">Kind.</param>
        private static void AddDataRow(
            DataTable table,
            string ruleId, 
            ModuleRuleActionConditionKind kind, 
            ReferenceObjectParameter refObjectParameter)
        {
            // Each row gets its own GUID, so a parameter that appears as both an action and a
            // condition produces two rows with different ACTION_IDs.
            var actionId = Guid.NewGuid().ToString().ToUpperInvariant();
        
            var row = table.NewRow();
            row.SetField(Columns.ActionId, actionId);
            row.SetField(Columns.RuleId, ruleId);
            // The enums are stored as their int values to match the int columns of the table.
            row.SetField(Columns.RefObjectParameterValueType, (int)refObjectParameter.ValueType);
            row.SetField(Columns.RefObjectParameterValue, refObjectParameter.Value);
            row.SetField(Columns.ActionConditionKind, (int)kind);
            table.Rows.Add(row);
        }

        /// <summary>Add reference object parameters in ModuleRule.</summary>
        /// <param name="table">Table in which reference object parameters are added.</param>
        /// <param name="ruleId"></param>
        /// <param name="moduleRule"></param>
        /// <param name="kind"></param>
        private static void AddReferenceObjectParameters(
            DataTable table,
            string ruleId,
            ModuleRule moduleRule,
            ModuleRuleActionConditionKind kind)
        {
            foreach (var refObjectParameter in GetReferenceObjectParameters(moduleRule.ActionConditionList, kind))
            {
                AddDataRow(table, ruleId, kind, refObjectParameter);
            }
        }

        /// <summary>Add actions and conditions.</summary>
        /// <param name="table">Table in which actions and conditions are added.</param>
        /// <param name="ruleId">Rule Id.</param>
        /// <param name="moduleRule">Module rule.</param>
        private static void AddActionsAndConditions(
            DataTable table,
            string ruleId,
            ModuleRule moduleRule)
        {
            // Actions are written before conditions, so for each rule the action rows come first
            // in the table.
            var kind = ModuleRuleActionConditionKind.None;

            kind = ModuleRuleActionConditionKind.Action;
            AddReferenceObjectParameters(table, ruleId, moduleRule, kind);

            kind = ModuleRuleActionConditionKind.Condition;
            AddReferenceObjectParameters(table, ruleId, moduleRule, kind);
        }

        /// <summary>Select expression list according to kind.</summary>
        /// <param name="_actionCondition"></param>
        /// <param name="_kind"></param>
        /// <returns></returns>
        internal static IEnumerable<Expression> SelectExpressonList(ActionCondition _actionCondition, ModuleRuleActionConditionKind _kind)
        {
            switch (_kind)
            {
                case ModuleRuleActionConditionKind.Action:
                    return _actionCondition.ActionExpressionList;

                case ModuleRuleActionConditionKind.Condition:
                    return _actionCondition.ConditionExpressionList;

                default:
                    // Only Action and Condition are accepted. None or any other value throws, and
                    // Read reports that as invalid data.
                    throw new NotSupportedException(_kind.ToString());
            }
        }

        /// <summary></summary>
        private static class Columns
        {
            /// <summary></summary>
            public const string ActionConditionKind = "ACTION_CONDITION_KIND";

            /// <summary></summary>
            public const string ActionId = "ACTION_ID";

            /// <summary></summary>
            public const string FunctionBlockId = "FUNCTION_BLOCK_ID";

            /// <summary></summary>
            public const string ParameterName = "PARAM_NAME";

            /// <summary></summary>
            public const string RefObjectParameterValue = "REFOBJPRM_VALUE";

            /// <summary></summary>
            public const string RefObjectParameterValueType = "REFOBJPRM_VALUETYPE";

            /// <summary></summary>
            public const string RuleId = "RULE_ID";
        }
    }
}
