using System;
using System.Data;


namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    /// <summary> 
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    [Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("Code")]
	public class CommonData : System.Data.DataSet
    {

        /// <summary>
        /// The dataset holds one table. Column 0, "Layer", is a required string. Column 1,
        /// "Imperviousness", is a nullable decimal. Code that reads values by column index relies
        /// on this order.
        /// </summary>
        public const string FEATURES_TABLE = "FeaturesGroup";               //name of the FeaturesGroup table
        public const string DESCRIPT_FIELD = "Layer";		                //for the first column in the data table
        public const string IMPERVIOUS_FIELD = "Imperviousness";	        //name of the imperviousness column

        public CommonData()
        {
            // Build DataTable objects
            BuildDataTables();
        }

        #region Rebuilding DataTables at run time

        // Build the DataTables of this DataSet.
        private void BuildDataTables()
        {
            // Add a Table to the DataSet.
            DataTable layersTable = new DataTable(FEATURES_TABLE);

            // Add Columns to the Table.
            DataColumnCollection Columns = layersTable.Columns;

            Columns.Add(DESCRIPT_FIELD, typeof(string)).AllowDBNull = false;
            Columns.Add(IMPERVIOUS_FIELD, typeof(decimal));

            // Add the Table to the DataSet.
            Tables.Add(layersTable);
        }

        #endregion Rebuilding DataTables at run time

    }

}
