/*
 * Drives the catchment processing window by turning view input into calls on the catchment
 * processing, map and data table services. Startup must run first, because it fetches the services
 * that every later method uses. RunEngine reads a ProcessingParameters object, builds per-layer
 * and per-component value maps from its tables, and runs the engine inside a data table
 * transaction. The Fill methods keep pairs of list boxes (available and selected) in step with the
 * current map layers and component records. DisplayPolygon, Highlight and RemoveHighlight pass
 * geometry and selections to the map accessor, and Shutdown clears any highlight left behind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.DataModule.Interface.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

using LANNOLOR.Welrilio.Tools.Interface;
using LANNOLOR.Welrilio.Tools.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.MapView.Interface.Services;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars.Docking;


namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    /// <summary>
    /// Presenter for the catchment processing view.
    /// </summary>
    public class CatchmentProcessingPresenter : Presenter<ICatchmentUIView>
    {

        /// <summary>
        /// If set, the presenter can request a selection on the map using this service.
        /// </summary>
        IMapViewAccessor selectionLayerService;
        /// <summary>
        /// Set in Startup; RunEngine fetches the service again instead of using this field.
        /// </summary>
        ICatchmentProcessing _catchmentprocessingService;
        /// <summary>
        /// Supplies the custom map layers and their file paths; the layer methods do nothing when
        /// it is null.
        /// </summary>
        IMapViewLayers _mapLayerService;
        /// <summary>
        /// Project tables read by FillComponents and FillTACurves; RunEngine also uses it to open
        /// and close a transaction.
        /// </summary>
        IDataTableContainer _dataTables;

        /// <summary>
        /// Builds the docking info for the floating window; returns null when the requested type is
        /// not a DockManagerSmartPartInfo.
        /// </summary>
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            DockManagerSmartPartInfo info = Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;
            if (info != null)
            {
                info.Title = "Catchment processing";
                info.Dock = DockingStyle.Float;
                info.FloatSize = new System.Drawing.Size(680, 450);
                info.FloatLocation = new System.Drawing.Point(100, 100);
            }
            return info;
        }


        /// <summary>
        /// Processcloseview
        /// </summary>
        public override void OnCloseView()
        {
            // Removes the smart part registered under "CatchmentView" from the work item before
            // closing, so it is not left behind.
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
            selectionLayerService = WorkItem.Services.Get<IMapViewAccessor>();
            // The data table lookup below passes true, so it requires the service to be present,
            // while the other three lookups do not.
            _catchmentprocessingService = WorkItem.Services.Get<ICatchmentProcessing>();
            _mapLayerService = WorkItem.Services.Get<IMapViewLayers>();
            _dataTables = WorkItem.Services.Get<IDataTableContainer>(true);
            
            return true;
        }

        /// <summary>
        /// Shutdown is invoked by the framework. It indicates that the presenter is about to be taken down and that the view is about to be removed from the UI.
        /// </summary>
        /// <returns></returns>
        public bool Shutdown()
        {
            // Clears any map highlight made through Highlight before the view goes away.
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
            // Returns the selection string produced by the map accessor; this depends on Startup
            // having set selectionLayerService.
            return selectionLayerService.DrawPolygonSelection();
        }


        /// <summary>
        /// Runs the engine.
        /// </summary>
        /// <param name="configFileLoaded">The configuration file loaded.</param>
        /// <param name="param">The processing parameters.</param>
        /// <param name="bPreviewMode">If set to <c>true</c> [b preview mode].</param>
        public void RunEngine(string configFileLoaded, ProcessingParameters param, bool bPreviewMode)
        {

            // In preview mode nothing is computed or written.
            if (!bPreviewMode)
            {

                // The transaction covers every engine call below, and EndTransaction sits in
                // finally so it runs even when a call throws.
                _dataTables.BeginTransaction();
                try
                {

                    ICatchmentProcessing engine = WorkItem.Services.Get<ICatchmentProcessing>();

                    // Hydrology is computed only when it is requested and modelType is 0.
                    if (param.indcludeHydro && param.modelType == 0)
                    {

                        engine.CalculateMOUSEHydrology(WorkItem, param.meanVelocity, param.iniLoss, param.reducFactor, param.fixedCurve, param.timeCurve);
                    }

                    if (param.includeImpervious)
                    {
                        if (param.fixedImpervious)
                        {
                            // A fixed imperviousness writes FixedValue for the whole table and
                            // skips the per-layer tables.
                            engine.UpdateImpTable(WorkItem, param.FixedValue, 0);
                        }

                        else
                        {

                            Dictionary<string, double> layerValues = new Dictionary<string, double>();
                            Dictionary<string, List<double>> ADValues = null;

                            //riesco a passare un array ma non un bidimensionale
                            for (int i = 0; i < param.selectedLayers.Count; i++)
                            {
                                // Row i of layerValues must belong to selectedLayers[i], and
                                // column 1 holds its value; a repeated layer name makes
                                // Dictionary.Add throw.
                                layerValues.Add(param.selectedLayers[i], System.Convert.ToDouble(param.layerValues.Rows[i][1]));
                            }

                            // When no components are selected, ADValues stays null and is passed
                            // as null to Imperviousnes.
                            if(param.selectedComponents.Count > 0)
                                ADValues=new Dictionary<string,List<double>>();

                            for (int i = 0; i < param.selectedComponents.Count; i++)
                            {
                                List<double> values=new List<double>();

                                for (int j = 0; j < param.selectedLayers.Count; j++)
                                {
                                    // Column 0 is skipped, so component i is read from column i+1,
                                    // one row per layer. For example, with 2 layers and 2
                                    // components, component 1 gets rows 0 and 1 of column 2.
                                    values.Add(System.Convert.ToDouble(param.ADValues.Rows[j][i + 1]));
                                }

                                ADValues.Add(param.selectedComponents[i], values);
                            }

                            if (layerValues.Count == 0)
                            {

                                // An empty layer list writes 0 through UpdateImpTable instead of
                                // calling Imperviousnes.
                                engine.UpdateImpTable(WorkItem, 0, 0);
                            }
                            else
                            {
                                engine.Imperviousnes(WorkItem, layerValues, ADValues);
                            }
                        }
                    }
                }

                finally
                {
                    _dataTables.EndTransaction();
                }
            }
        }

        /// <summary>
        /// Fills the layers.
        /// </summary>
        /// <param name="listBoxSourceLayer">The list box source layer.</param>
        /// <param name="bFirst">If set to <c>true</c> the list box is filled for the first time.</param>
        /// <param name="listBox2">The list box holding the selected layers.</param>
        public void FillLayers(ListBox listBoxSourceLayer, bool bFirst = true, ListBox listBox2 = null)
        {
            // Fills listBoxSourceLayer with the file names of shapefile layers; when bFirst is
            // false, listBox2 (the selected layers) must be given as well.
            if (_mapLayerService != null)
            {
                List<string> added = new List<string>();

                string[] layerNames = _mapLayerService.GetCustomLayerNames();

                foreach (string layerPath in layerNames)
                {
                    // Collects the file name of every custom layer, of any type, to decide which
                    // selected entries are still valid.
                    added.Add(Path.GetFileName(_mapLayerService.GetLayerFilePath(layerPath)));
                }
                // "Catchment" is no map layer, but stays a layer to choose.
                added.Add("Catchment");

                // A refresh rebuilds the source list but keeps a "Catchment" entry only if it was
                // already there.
                if (!bFirst)
                {
                    bool cItem=listBoxSourceLayer.Items.Contains("Catchment");
                    listBoxSourceLayer.Items.Clear();

                    if(cItem)
                        listBoxSourceLayer.Items.Add("Catchment");

                    // Walks backwards so that removing an entry does not shift the items still to
                    // be checked; selected layers that no longer exist are dropped.
                    for (int i = listBox2.Items.Count-1; i >=0 ; i--)
                    {
                        string itemSX = listBox2.Items[i].ToString();

                        
                            if (!added.Contains(itemSX))
                            {

                                listBox2.Items.Remove(itemSX);
                            }
                    }
                }

                foreach (string layerPath in layerNames)
                {
                    string sFilesPath = _mapLayerService.GetLayerFilePath(layerPath);
                    if (sFilesPath != null && sFilesPath.ToLower().EndsWith("shp"))
                    {

                        string shpName =Path.GetFileName(sFilesPath);

                        if (bFirst)
                            listBoxSourceLayer.Items.Add(shpName);
                        
                        else
                        {

                            // On a refresh, layers that are already selected are not offered
                            // again, so no name appears in both boxes.
                            if (!listBox2.Items.Contains(shpName))
                            {

                                listBoxSourceLayer.Items.Add(shpName);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Maps each shapefile name to its full path, with "Catchment" mapped to itself; if two
        /// layers share a file name, the first one is kept.
        /// </summary>
        public Dictionary<string, string> GetShpLayers()
        {
            Dictionary<string, string> layers = new Dictionary<string, string>();

            layers.Add("Catchment", "Catchment");

            if(_mapLayerService != null)
            {
                foreach (string layerPath in _mapLayerService.GetCustomLayerNames())
                {
                    string sFilesPath = _mapLayerService.GetLayerFilePath(layerPath);
                    if (sFilesPath != null && sFilesPath.ToLower().EndsWith("shp"))
                    {

                        string layerkey = Path.GetFileName(sFilesPath);

                        if(!layers.ContainsKey(layerkey))
                        {
                            layers.Add(layerkey, sFilesPath);

                        }
                    }
                }
            }
            return layers;
        }



        /// <summary>
        /// Defines the list box data source
        /// </summary>
        /// <param name="listBox"></param>
        public int FillComponents(ListBox listBox, bool bFirst = true, ListBox listBox2 = null)
        {
            
            // The MUIDs of the AD component table are the items offered for selection.
            List<string> added= _dataTables["msm_ADComponent"].GetMUIDs();
            
            // The first fill appends without clearing; later fills rebuild the box and leave out
            // items already in listBox2.
            if(bFirst)
                listBox.Items.AddRange(added.ToArray());

            else
            {
                listBox.Items.Clear();
            
                foreach(string item in added)
                {
                    if(!listBox2.Items.Contains(item))
                    {
                        listBox.Items.Add(item);
                    }
                }

                // Selected components whose MUID no longer exists are removed, again walking
                // backwards so removals do not skip items.
                for (int i = listBox2.Items.Count-1; i >=0 ; i--)
                    {
                        string itemSX = listBox2.Items[i].ToString();

                        
                            if (!added.Contains(itemSX))
                            {

                                listBox2.Items.Remove(itemSX);
                            }
                    }


            }
            // Returns the number of components still available after the selected ones are
            // excluded.
            return listBox.Items.Count;
        }


        public void FillTACurves(ComboBox cb)
        {
            cb.Items.Clear();

            // Only rows whose TypeNo is "11" are listed as curves.
            List<string> added = _dataTables["ms_Tab"].GetMUIDs("TypeNo", "11");

            cb.Items.AddRange(added.ToArray());
        }

        #region Event handler methods

        /// <summary>
        /// Displays the polygon.
        /// </summary>
        /// <param name="sVertices">The s vertices.</param>
        public void DisplayPolygon(string sVertices)
        {
            // Expects vertices as "x,y;x,y;…", for example "10.5,20;30,40.25", which gives two
            // points; each segment needs at least two comma-separated numbers.
            int iCont = 0;
            string[] sCoordinates = sVertices.Split(';');
            LANNOLOR.Welrilio.SharedComponents.Point2D[] polyCoord = new LANNOLOR.Welrilio.SharedComponents.Point2D[sCoordinates.Length];

            //temporarily change the culture
            System.Globalization.CultureInfo culDef = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Switching to en-US while parsing makes '.' the decimal separator whatever the user's
            // locale; the saved culture is put back afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";

            foreach (string strPoint in sCoordinates)
            {
                string[] coord = strPoint.Split(',');

                polyCoord[iCont++] = new LANNOLOR.Welrilio.SharedComponents.Point2D(double.Parse(coord[0]), double.Parse(coord[1]));
            }
            //restore to the default culture override language
            System.Threading.Thread.CurrentThread.CurrentCulture = culDef;

            // The parsed points are handed to the map to be drawn as a track polygon.
            selectionLayerService.DisplayTrackPolygon(polyCoord, true, true);
        }

        /// <summary>
        /// Highlights the specified table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="muids">The muids.</param>
        public bool Highlight(string table, string muids)
        {
            List<string> MUIDs = new List<string>();

            // Splits on commas without trimming, so "a, b" gives " b", and an empty string gives
            // one empty MUID.
            string[] muidStringArray = muids.Split(',');

            foreach (string muid in muidStringArray)
            {
                MUIDs.Add(muid);
            }
            return selectionLayerService.Highlight(table, MUIDs, true);
        }

        /// <summary>
        /// Called by Shutdown as well as by the view.
        /// </summary>
        public void RemoveHighlight()
        {
            selectionLayerService.RemoveHighlight();
        }

        #endregion Event handler methods

        protected override void OnViewSet()
        {
            base.OnViewSet();
        }

        /// <summary>
        /// Checks text with the user's current culture, unlike DisplayPolygon, which parses with
        /// en-US.
        /// </summary>
        public bool IsNumeric(string text)
        {
            double num;
            return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out num);
        }
        #region Event handler methods

        /// <summary>
        /// Enables the engine button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [EventSubscription("DataTablesValidationCompleted", ThreadOption.Background)]
        public void OnDataTablesValidationCompleted(object sender, EventArgs<IEnumerable<IMUTable>> args)
        {
                // Runs on a background thread once table validation completes, and enables the
                // view's run button.
                View.EnableRunBtn();
        }

        #endregion Event handler methods

    }
}
