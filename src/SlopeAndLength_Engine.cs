/*
 * Defines the parameter objects handed from tool forms to their engines, each a plain set of
 * properties on top of Parameters, plus two DataSet types that build one named table in their
 * constructors. SlopeParameters is the one filled by the slope form: its layer fields take combo
 * box text, direction takes a list index and minimumSlope a culture-parsed number.
 */
using System;
using System.ComponentModel;
using System.Data;
using LANNOLOR.Welrilio.Tools.ToolCommon;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    public class SlopeParameters:Parameters
    {
        public string lineLayer { get; set; }
        /// <summary>
        /// Holds a list index rather than a named value; the slope form writes 0 for Downstream and
        /// 1 for Upstream.
        /// </summary>
        public int direction { get; set; }
        /// <summary>
        /// Read from a text box whose unit label shows per mille, so a box value of 2 is stored as
        /// 2.
        /// </summary>
        public double minimumSlope { get; set; }
        public string demLayer { get; set; }
        public bool selectedLayer { get; set; }
        public bool overWrite { get; set; }
        public bool apply { get; set; }
        public SlopeParameters()
        {
        }
        /// <summary>
        /// Members carry explicit numbers, so casting the integers 0 to 3 to ShapeType yields these
        /// names.
        /// </summary>
        public enum ShapeType
        {
            Invalid = 0,
            Point = 1,
            Line = 2,
            Polygon = 3
        }

        public const int COMPLETE = 1;
        public const int POLYGON = 2;
        public const int DIGITIZE = 3;
    }

    public class AutoConnectionParameters : Parameters
    {
        /// <summary>
        /// All members are private auto-properties, so code outside this class can neither read nor
        /// set them.
        /// </summary>
        private string fromNodes { get; set; }
        private string toNodes { get; set; }
        private string linkType { get; set; }
        private string SearcRadiousType { get; set; }
        private double SearchRadius { get; set; }
        private string linkPrefix { get; set; }
        private double levelOffset { get; set; }

        public AutoConnectionParameters()
        {
        }
    }

    public class AutoLabelingParameters : Parameters
    {
        public int layer { get; set; }
        public string exampleText { get; set; }
        public string labelPrefix { get; set; }
        public string labelSuffix  {get; set; }
        public int startNumber {get; set;}
        public int minimumDigits { get; set; }
        public AutoLabelingParameters()
        {
        }
    }

    public class CrsGenerationParameters : Parameters
    {
        public string demLayer { get; set; }
        public bool crsPoints { get; set; }
        /// <summary>
        /// Stored as text, not a number, so any numeric use needs parsing.
        /// </summary>
        public string pointsPerCrs { get; set; }
        public bool writeIDtoLink { get; set; }
        public bool createCrs { get; set; }
        public double maxDistance { get; set; }
        public double wallHeight { get; set; }
        public double depthSlot { get; set; }
        public CrsGenerationParameters()
        {
        }
    }

    public class LateralSnappingParameters : Parameters
    {
        public string demLayer { get; set; }
        public double minimumSlope { get; set; }
        public bool overWrite { get; set; }
        public bool apply { get; set; }
        public LateralSnappingParameters()
        {
        }
    }

    #region SWQ_DATASET_Classes
    /// <summary>
    /// Provides a typed DataSet for the SWQ table
    /// </summary>
    [Serializable()]
    [DesignerCategoryAttribute("Code")]
    class SWQData : DataSet
    {
        //table and field names  
        public const string SWQ_TABLE = "SWQTable";
        public const string DESCRIPT_FIELD = "Description";
        public const string BOD_FIELD = "BOD";
        public const string COD_FIELD = "Cd";
        public const string TN_FIELD = "Tot_N";
        public const string P_FIELD = "PO4";
        public const string Zink_FIELD = "Zn";
        public const string CU_FIELD = "CU";
        public const string TSS_FIELD = "TSS";

        public SWQData()
        {
            BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable table = new DataTable(SWQ_TABLE);
            DataColumnCollection cols = table.Columns;
            // Description is the only column that rejects DBNull, so each row needs it set; the
            // decimal columns may stay empty.
            cols.Add(DESCRIPT_FIELD, typeof(string)).AllowDBNull = false;
            cols.Add(BOD_FIELD, typeof(decimal));
            // Columns are added in this order, not the order of the constants: by ordinal, 0 is
            // Description, 1 BOD, 2 PO4, 3 Tot_N, 4 Zn, 5 CU, 6 Cd, 7 TSS.
            cols.Add(P_FIELD, typeof(decimal));
            cols.Add(TN_FIELD, typeof(decimal));
            cols.Add(Zink_FIELD, typeof(decimal));
            cols.Add(CU_FIELD, typeof(decimal));
            cols.Add(COD_FIELD, typeof(decimal));
            cols.Add(TSS_FIELD, typeof(decimal));
            this.Tables.Add(table);
        }
    }

    /// <summary>
    /// Provides a typed DataSet for the SWQ table
    /// </summary>
    [Serializable()]
    [DesignerCategoryAttribute("Code")]
    class SWQData2Dynamic : DataSet
    {
        //table and field names  
        public const string SWQ_TABLE = "SWQTable";
        public const string DESCRIPT_FIELD = "Description";

        public SWQData2Dynamic()
        {
            BuildDataTables();
        }

        private void BuildDataTables()
        {
            // Uses the same table name as SWQData but starts with only the Description column, so
            // any value columns must be added to this table after construction.
            DataTable table = new DataTable(SWQ_TABLE);
            DataColumnCollection cols = table.Columns;
            cols.Add(DESCRIPT_FIELD, typeof(string)).AllowDBNull = false;
            this.Tables.Add(table);
        }
    }
    #endregion
}
