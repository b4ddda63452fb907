/*
 * Holds processing settings as settable properties on a Parameters subclass, plus three int
 * constants and a ShapeType enum; no property here validates or links to another.
 */
namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    using System.Collections.Generic;
    using System.Data;
    using LANNOLOR.Welrilio.Tools.ToolCommon;

    public class ProcessingParameters : LANNOLOR.Welrilio.Tools.ToolCommon.Parameters
    {
        public int modelType { get; set; }

        public bool includeImpervious { get; set; }

        public bool indcludeHydro { get; set; }

        public bool fixedImpervious { get; set; }

        public double FixedValue { get; set; }

        /// <summary>
        /// Nothing here keeps selectedLayers within availableLayers or ties either list to
        /// layerValues; callers must keep them consistent.
        /// </summary>
        public List<string> availableLayers { get; set; }
        public List<string> selectedLayers { get; set; }
        public DataTable layerValues { get; set; }

        public List<string> availableComponents { get; set; }
        public List<string> selectedComponents { get; set; }
        public DataTable ADValues { get; set; }

        public double meanVelocity { get; set; }
        public double reducFactor { get; set; }
        public double iniLoss { get; set; }

        public bool fixedCurve { get; set; }
        public string timeCurve { get; set; }

        #region constants
        /// <summary>
        /// modelType is a plain int and is not restricted to these constants anywhere in this
        /// class.
        /// </summary>
        public const int COMPLETE = 1;
        public const int POLYGON = 2;
        public const int DIGITIZE = 3;
        #endregion
        public enum ShapeType
        {
            /// <summary>
            /// Invalid comes first, so it has value 0 and is what default(ShapeType) returns.
            /// </summary>
            Invalid,
            Point,
            Line,
            Polygon
        }
    }
}
