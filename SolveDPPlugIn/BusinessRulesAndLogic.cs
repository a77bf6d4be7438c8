using System.Collections.Generic;
using System.Data;
using CustomItems.UnitsEtc;

namespace SolveDPPlugIn
{
    /// <summary>
    /// The business rules of a product, the logic that belongs to each rule and a summary of both.
    /// </summary>
    public class BusinessRulesAndLogic : ConfigDataSet
    {
        #region Constants

        /// <summary>
        /// Name of the relation from a rule to its logic.
        /// </summary>
        private const string RuleLogicRelation = "FK_BusinessRules_BusinessLogic";

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns; "text" = TextString, ShortName, LongDescription):
        /// BusinessRules: Rule | RuleType, Expression, Compute (bool), Notes, text;
        /// BusinessLogic: Rule, Logic | text, its Rule needed in BusinessRules;
        /// BusinessLogicSummary: Rule, SortOrder (int) | RuleType, Expression, Compute, Logic,
        /// one row per rule and logic pair, built by NormaliseBusinessLogic.
        /// </summary>
        public BusinessRulesAndLogic() : base("BusinessRulesAndLogic")
        {
            AddTable(new ConfigDataTable("BusinessRules"), 1, true, ("Rule", typeof(string)), ("RuleType", typeof(string)), ("Expression", typeof(string)), ("Compute", typeof(bool)), ("Notes", typeof(string)));
            AddTable(new ConfigDataTable("BusinessLogic"), 2, true, ("Rule", typeof(string)), ("Logic", typeof(string)));
            AddTable(new BusinessLogicSummaryDataTable(), 2, false, ("Rule", typeof(string)), ("SortOrder", typeof(int)), ("RuleType", typeof(string)), ("Expression", typeof(string)), ("Compute", typeof(bool)), ("Logic", typeof(string)));
            Relations.Add(RuleLogicRelation, BusinessRules.Columns["Rule"], BusinessLogic.Columns["Rule"]);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The business rules.
        /// </summary>
        public ConfigDataTable BusinessRules
        {
            get { return (ConfigDataTable)Tables["BusinessRules"]; }
        }

        /// <summary>
        /// The logic of each rule.
        /// </summary>
        public ConfigDataTable BusinessLogic
        {
            get { return (ConfigDataTable)Tables["BusinessLogic"]; }
        }

        /// <summary>
        /// The rules joined with their logic.
        /// </summary>
        public BusinessLogicSummaryDataTable BusinessLogicSummary
        {
            get { return (BusinessLogicSummaryDataTable)Tables["BusinessLogicSummary"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The summary table: each logic row with its rule's details.
        /// </summary>
        public class BusinessLogicSummaryDataTable : ConfigDataTable
        {
            /// <summary>
            /// Creates the table; its columns are added by the DataSet.
            /// </summary>
            public BusinessLogicSummaryDataTable() : base("BusinessLogicSummary")
            {
            }

            /// <summary>
            /// Rebuilds the summary from the rules and their logic: one row per logic row, under its
            /// rule (the parent), numbered 1, 2, ... within the rule in the logic's row order.
            /// Rules without logic get no row.
            /// </summary>
            public void NormaliseBusinessLogic()
            {
                Clear();
                Dictionary<string, int> counts = new Dictionary<string, int>();
                foreach (DataRow logic in DataSet.Tables["BusinessLogic"].Rows)
                {
                    DataRow rule = logic.GetParentRow(RuleLogicRelation);
                    string name = (string)rule["Rule"];
                    counts.TryGetValue(name, out int count);
                    counts[name] = ++count;
                    Rows.Add(name, count, rule["RuleType"], rule["Expression"], rule["Compute"], logic["Logic"]);
                }
            }
        }

        #endregion
    }
}
