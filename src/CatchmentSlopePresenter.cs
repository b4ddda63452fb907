using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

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
    /// Presenter for the catchment slope and length view.
    /// </summary>
    public class CatchmentSlopePresenter : Presenter<ICatchmentUIView>
    {
        /// <summary>
        /// IMapViewLayers Serivce handles layers on map
        /// </summary>
        IMapViewLayers _mapLayerService;
        
        /// <summary>
        /// Caching the Catchment slope service.
        /// </summary>
        protected ICatchmentSlope _catchmentSlopeService;

        /// <summary>
        /// Builds the floating dock layout for the slope and length panel. Returns null when the
        /// type is not a DockManagerSmartPartInfo.
        /// </summary>
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            DockManagerSmartPartInfo info = Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;
            if (info != null)
            {
                info.Title = "Catchment slope & length";
                info.Dock = DockingStyle.Float;
                info.FloatSize = new System.Drawing.Size(500, 225);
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
            _mapLayerService = WorkItem.Services.Get<IMapViewLayers>();
            _catchmentSlopeService = WorkItem.Services.Get<ICatchmentSlope>();
            return true;
        }

        /// <summary>
        /// Shutdown is invoked by the framework. It indicates that the presenter is about to be taken down and that the view is about to be removed from the UI.
        /// </summary>
        /// <returns></returns>
        public bool Shutdown()
        {
            return true;
        }

        /// <summary>
        /// Runs the engine.
        /// </summary>
        /// <param name="configFileLoaded">The configuration file loaded.</param>
        /// <param name="param">The slope parameters.</param>
        /// <param name="bPreviewMode">If set to <c>true</c> [b preview mode].</param>
        public void RunEngine(string configFileLoaded, SlopeParameters param, bool bPreviewMode)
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

            //lets call the service

            _catchmentSlopeService.CalculateSlopeLength(WorkItem, param.overWrite, param.minimumSlope, param.direction, param.lineLayer, param.demLayer, 1);
        }

        #region IUIHandler Members

        /// <summary>
        /// Fills the layers.
        /// </summary>
        /// <param name="comboBoxSourceLayer">The combo box source layer.</param>
        /// <param name="ext">The ext.</param>
        public void FillLayers(ComboBox comboBoxSourceLayer, string ext)
        {
            // The box is cleared even when the layer service is missing, which leaves it empty.
            comboBoxSourceLayer.Items.Clear();
            
            if (_mapLayerService != null)
            {
                string[] layerNames = null;
                
                
                // dfs2 grids come from the Mz layer list. Every other extension comes from the
                // custom layer list.
                if (ext.CompareTo("dfs2") == 0)
                    layerNames = _mapLayerService.GetMzLayerNames();

                else
                    layerNames = _mapLayerService.GetCustomLayerNames();

                foreach (string layerPath in layerNames)
                {
                    string sFilesPath = _mapLayerService.GetLayerFilePath(layerPath);
                    // Only the path is lower-cased, so ext must be passed in lower case. Layers
                    // with no file path are skipped, and entries are added as full paths.
                    if (sFilesPath != null && sFilesPath.ToLower().EndsWith(ext))
                    {
                        comboBoxSourceLayer.Items.Add(sFilesPath);
                    }

                }
            }
        }
        #endregion IUIHandler Members

        #region Event handler methods

        /// <summary>
        /// Receives status from data tables running conncetion.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
        public void StatusUpdateHandler(object sender, StatusInfoEventArgs e)
        {
            // Follows the slope service's progress messages. "start<N>" resets the bar and sets
            // its maximum. "finished" resets and hides it. Any other message advances it one step.
            ProgressBar progressBar = View.UpdateProgress();

            // This is tested before "finished", so a message containing both words counts as a
            // start.
            if (e.Msg.Contains("start"))
            {

                progressBar.Value = 0;
                int imax;
                // The count follows the five letters of "start", so "start250" gives Maximum 250.
                // Without a parsable number the bar is reset but not shown, and it keeps its old
                // maximum.
                if (e.Msg.Length > 5 && int.TryParse(e.Msg.Substring(5), out imax))
                {
                    progressBar.Maximum = imax;
                    progressBar.Visible = true;
                    // Pumps pending window messages so the bar appears at once.
                    Application.DoEvents();
                }

            }
            else if (e.Msg.Contains("finished"))
            {

                progressBar.Value = 0;
                progressBar.Visible = false;
            }
            else
            {
                // Advances by the bar's own Step size.
                progressBar.PerformStep();
            }
        }
        #endregion Event handler methods

        protected override void OnViewSet()
        {
            base.OnViewSet();
        }
    }
}
