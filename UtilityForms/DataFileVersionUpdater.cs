using System;
using System.Collections.Generic;
using System.Data;

namespace UtilityForms
{
    /// <summary>
    /// Loads user data files.
    /// </summary>
    public static class DataFileVersionUpdater
    {
        /// <summary>
        /// Reads a user data file (an XML DataSet file, with or without its schema) and adds the
        /// rows of the named tables to ds, matching columns by name; columns ds lacks are ignored.
        /// Returns false with the reason, loading nothing, when the file cannot be read as a
        /// DataSet or lacks one of the tables.
        /// </summary>
        public static bool CheckandLoadDataFile(string file, UserData ds, List<string> tableNames, out string error)
        {
            DataSet source = new DataSet();
            try
            {
                source.ReadXml(file);
            }
            catch (Exception ex)
            {
                error = string.Format("{0} is not a readable data file: {1}", file, ex.Message);
                return false;
            }
            foreach (string name in tableNames)
            {
                if (!source.Tables.Contains(name))
                {
                    error = string.Format("{0} has no {1} data", file, name);
                    return false;
                }
            }
            foreach (string name in tableNames)
            {
                DataTable target = ds.Tables[name];
                DataTable table = source.Tables[name];
                foreach (DataRow row in table.Rows)
                {
                    DataRow newRow = target.NewRow();
                    foreach (DataColumn column in target.Columns)
                    {
                        if (table.Columns.Contains(column.ColumnName))
                        {
                            newRow[column] = row[column.ColumnName];
                        }
                    }
                    target.Rows.Add(newRow);
                }
            }
            error = null;
            return true;
        }
    }
}
