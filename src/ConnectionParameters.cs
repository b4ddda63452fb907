/*
 * Holds the settings for the connection tool. The connection presenter picks one of three
 * geocoding calls by geocodeType (0, 1 or 2) and passes netWorkType, maxDistance, ConnectionType
 * and maxDiameter through.
 */
using LANNOLOR.Welrilio.Tools.ToolCommon;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    public class ConnectionParameters : Parameters
    {

        public int geocodeType{get;set;}
        public int netWorkType {get; set;}
        public int ConnectionType {get; set;}
        public double maxDistance {get; set;}
        public double maxDiameter {get; set;}
        public bool onlyToPipe {get; set;}
        public int linkParameter { get; set; }
        public int linkOperator { get; set; }
        public int itemParameter { get; set; }
        public string itemString { get; set; }
        
               
        
        /// <summary>
        /// Each geometry kind has a number, with 0 standing for invalid.
        /// </summary>
        public enum ShapeType
        { 
            Invalid = 0,
            Point = 1,
            Line = 2,
            Polygon = 3
        };

        
        public const int COMPLETE = 1;
        public const int POLYGON = 2;
        public const int DIGITIZE = 3;
    }
}
