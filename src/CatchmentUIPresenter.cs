using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

using LANNOLOR.Welrilio.Tools.Interface;
using LANNOLOR.Welrilio.Tools.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.MapView.Interface.Services;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars.Docking;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    /// <summary>
    /// Presenter for the catchment delineation view.
    /// </summary>
    public class CatchmentUIPresenter : Presenter<ICatchmentUIView>
    {
        /// <summary>
        /// If set, the presenter can request a selection on the map using this service.
        /// </summary>
        IMapViewAccessor _selectionLayerService;
        
        /// <summary>
        /// IMapViewLayers Serivce handles layers on map
        /// </summary>
        IMapViewLayers _mapLayerService;

        /// <summary>
        /// Stores Catchment Engine
        /// </summary>
        private Tools.DelineationEngine.DelineationEngine _engine;


        /// <summary>
        /// Builds the floating dock layout for the delineation panel. Returns null when the type is
        /// not a DockManagerSmartPartInfo.
        /// </summary>
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            DockManagerSmartPartInfo info = Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;
            if (info != null)
            {
                info.Title = "Catchment delineation";
                info.Dock = DockingStyle.Float;
                info.FloatSize = new System.Drawing.Size(490, 470);
                info.FloatLocation = new System.Drawing.Point(100, 100);
            }
            return info;
        }


        /// <summary>
        /// Processcloseview
        /// </summary>
        public override void OnCloseView()
        {
            // Uses the same "CatchmentView" name as the other catchment panels.
            WorkItem.SmartParts.Remove(WorkItem.SmartParts.Get("CatchmentView"));
            base.CloseView();
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }


        /// <summary>
        /// Startup is invoked by the framework. It indicates that the presenter and its view is about to be made visible to the user.
        /// </summary>
        /// <returns></returns>
        public bool Startup()
        {
            // Get reference to services we like to use
            _selectionLayerService = WorkItem.Services.Get<IMapViewAccessor>();
            _mapLayerService = WorkItem.Services.Get<IMapViewLayers>();
           
            return true;
        }

        /// <summary>
        /// Shutdown is invoked by the framework. It indicates that the presenter is about to be taken down and that the view is about to be removed from the UI.
        /// </summary>
        /// <returns></returns>
        public bool Shutdown()
        {
            // Clears map highlights so they do not remain after the panel closes.
            RemoveHighlight();
            return true;
        }

        #region IUIHandler Members

        /// <summary>
        /// Validate to check view fields.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool Validate(int index)
        {
            return true;
        }

        #endregion

        public string DrawPolygonSelection()
        {
            // Map tools are switched off while the polygon is drawn, then switched back on before
            // the result is returned.
            _selectionLayerService.DisableMapTools();

            string list= _selectionLayerService.DrawPolygonSelection();

            _selectionLayerService.EnableMapTools();

            return list;
         }

        /// <summary>
        /// Runs the engine.
        /// </summary>
        /// <param name="configFileLoaded">The configuration file loaded.</param>
        /// <param name="param">The delineation parameters.</param>
        /// <param name="bPreviewMode">If set to <c>true</c> [b preview mode].</param>
        public void RunEngine(string configFileLoaded, Tools.DelineationEngine.DelineationParameters param, bool bPreviewMode, bool bPreProcessed)
        {
            string sFilename;

            if (configFileLoaded.Trim().Length > 4)
            {
                sFilename = configFileLoaded;
            }
            else if (File.Exists(configFileLoaded))
            {
                sFilename = configFileLoaded;
            }
            else
            {
                sFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".txt");
            }


            // Clears highlights left by an earlier run before processing.
            _selectionLayerService.RemoveHighlight();

            // The engine is built once per presenter and reused by later runs.
            if (_engine == null)
            {
                _engine = new DelineationEngine.DelineationEngine(this.WorkItem);
            }

            _engine.Process(sFilename, param, bPreviewMode, bPreProcessed);
        }

        #region Event handler methods

        /// <summary>
        /// Displays the polygon.
        /// </summary>
        /// <param name="sVertices">The s vertices.</param>
        public void DisplayPolygon(string sVertices)
        {
                int iCont = 0;
                // sVertices reads "x,y;x,y;...", so "0,0;10,0;10,5" gives three points. Each entry
                // needs two numbers.
                string[] sCoordinates = sVertices.Split(';');
                LANNOLOR.Welrilio.SharedComponents.Point2D[] polyCoord = new LANNOLOR.Welrilio.SharedComponents.Point2D[sCoordinates.Length];

                //temporarily change the culture
                System.Globalization.CultureInfo culDef = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Forces "." as the decimal separator so parsing does not depend on the user
                // locale. The previous culture is restored after the loop.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";

                foreach (string strPoint in sCoordinates)
                {
                    string[] coord = strPoint.Split(',');

                    polyCoord[iCont++] = new LANNOLOR.Welrilio.SharedComponents.Point2D(double.Parse(coord[0]), double.Parse(coord[1]));
                }
                //restore to the default culture override language
                System.Threading.Thread.CurrentThread.CurrentCulture = culDef;

                _selectionLayerService.DisplayTrackPolygon(polyCoord, true, true);
            }

        /// <summary>
        /// Highlights the specified table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="muids">The muids.</param>
        public bool Highlight(string table, string muids)
        {
            List<string> MUIDs = new List<string>();

            // Splits on ',' without trimming, so spaces stay part of the ids.
            string[] muidStringArray = muids.Split(',');

            foreach (string muid in muidStringArray)
            {
                MUIDs.Add(muid);
            }
            return _selectionLayerService.Highlight(table, MUIDs, true);
        }

        public void RemoveHighlight()
        {
            _selectionLayerService.RemoveHighlight();
        }

        #endregion Event handler methods

        protected override void OnViewSet()
        {
            base.OnViewSet();
        }

        /// <summary>
        /// Selections the exists.
        /// </summary>
        /// <param name="sLayer">The s layer.</param>
        /// <returns></returns>
        public bool SelectionExists(string sLayer)
        {
            // Any name containing "shp" is looked up among the custom layers by full file path and
            // answered from that layer's non-database selection. A name that matches no layer
            // falls through to the MUID selection below.
            if (sLayer.ToLower().Contains("shp"))
            {
                string[] list = _mapLayerService.GetCustomLayerNames();
                foreach (string str in list)
                {
                    if (sLayer == _mapLayerService.GetLayerFilePath(str))
                    {
                        return _mapLayerService.GetNonDbSelectedFeatures(str).Count > 0;
                    }
                }
            }

            if (_mapLayerService != null)
            {
                // Asks the map for MUIDs selected under the given layer name.
                return _selectionLayerService.GetSelectedMuids(sLayer).Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Fills the layers.
        /// </summary>
        /// <param name="sourceLayer">The combo box source layer.</param>
        /// <param name="ext">The accepted file extensions.</param>
        /// <param name="bFirst">if set to <c>true</c> [b first].</param>
        public void FillLayers(ComboBox sourceLayer, string[] ext, bool bFirst = true)
        {
            
            // Leaves the box untouched when the layer service is missing.
            if (_mapLayerService != null)
            {
                string[] layerNames = _mapLayerService.GetCustomLayerNames();

                sourceLayer.Items.Clear();

                foreach (string layerPath in layerNames)
                {
                    string sFilesPath = _mapLayerService.GetLayerFilePath(layerPath);
                    if (!string.IsNullOrEmpty(sFilesPath))
                    {
                        // GetExtension keeps the leading dot, so ext entries must read like
                        // ".shp", in lower case. Layers with no file path are skipped.
                        string ex = Path.GetExtension(sFilesPath).ToLower();
                        if (ext.Contains(ex))
                        {
                            // Items are full file paths, the form SelectionExists compares against
                            // layer file paths.
                            sourceLayer.Items.Add(sFilesPath);
                        }
                    }
                }
            }
        }
    }
}
