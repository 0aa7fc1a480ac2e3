using System.Collections.Generic;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Entity used for serializing to HTML template for data-returning queries
    /// </summary>
    public class ScriptExecutionResultData
    {
        /// <summary>
        /// <see cref="Row"/> collection
        /// </summary>
        public List<Row> Rows { get; set; }

        /// <summary>
        /// Collection of columns
        /// </summary>
        public List<object> Columns { get; set; }

        /// <summary>
        /// Creates an instance of <see cref="ScriptExecutionResultData"/>
        /// </summary>
        public ScriptExecutionResultData()
        {
            // Both collections start empty rather than null, so a query that returns nothing still
            // serializes as an empty table.
            Rows = new List<Row>();
            Columns = new List<object>();
        }

        /// <summary>
        /// Represents a single row of the resultset
        /// </summary>
        public class Row
        {
            /// <summary>
            /// Collection of objects corresponding to table cells
            /// </summary>
            public List<object> Data { get; set; }

            /// <summary>
            /// Creates an instance of <see cref="Row"/>
            /// </summary>
            /// <param name="data">Row data</param>
            public Row(List<object> data)
            {
                // Keeps the caller's list itself, so later changes to it show up in the row.
                Data = data;
            }
        }
    }
}
