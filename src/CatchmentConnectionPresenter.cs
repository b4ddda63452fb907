using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

using LANNOLOR.Welrilio.Tools.Interface;
using LANNOLOR.Welrilio.Tools.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.MapView.Interface.Services;
using LANNOLOR.Welrilio.DataModule.Interface.Services;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars.Docking;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    /// <summary>
    /// Presenter for the CatchmentUI view.
    /// </summary>
    public class CatchmentConnectionPresenter : Presenter<ICatchmentUIView>
    {
        /// <summary>
        /// If set, the presenter can request a selection on the map using this service.
        /// </summary>
        IMapViewAccessor selectionLayerService;

        /// <summary>
        /// The data tables of the project.
        /// </summary>
        IDataTableContainer _dataTables;

        /// <summary>
        /// Builds the floating dock layout for the connection panel. Returns null when the
        /// requested type is not a DockManagerSmartPartInfo, because the cast uses "as".
        /// </summary>
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            DockManagerSmartPartInfo info = Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;
            if (info != null)
            {
                info.Title = "Connection tool";
                info.Dock = DockingStyle.Float;
                info.FloatSize = new System.Drawing.Size(465, 485);
                info.FloatLocation = new System.Drawing.Point(100, 100);
            }
            return info;
        }

        /// <summary>
        /// Processcloseview
        /// </summary>
        public override void OnCloseView()
        {
            // All four catchment panels remove the smart part registered as "CatchmentView", so
            // this name must match the one used when the view was added.
            WorkItem.SmartParts.Remove(WorkItem.SmartParts.Get("CatchmentView"));
            base.CloseView();
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Returns the Field of every column of the named table, in column order. A table with no
        /// columns gives an empty list.
        /// </summary>
        public List<string> columnNames(string sTableName)
        {
            List<string> ret = new List<string>();

            int iCount = _dataTables.GetCSTable(sTableName).Columns.Count;
            for (int i = 0; i < iCount; i++)
            {
                ret.Add(_dataTables.GetCSTable(sTableName).Columns[i].Field);
            }

            return ret;
        }

        /// <summary>
        /// Startup is invoked by the framework. It indicates that the presenter and its view is about to be made visible to the user.
        /// </summary>
        /// <returns></returns>
        public bool Startup()
        {
            // Get reference to services we like to use
            selectionLayerService = WorkItem.Services.Get<IMapViewAccessor>();
            // Passing true makes the data table container a required service, so startup fails if
            // it is not registered. The map accessor is fetched without that flag.
            _dataTables = WorkItem.Services.Get<IDataTableContainer>(true);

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

        /// <summary>
        /// Runs the engine.
        /// </summary>
        /// <param name="configFileLoaded">The configuration file loaded.</param>
        /// <param name="param">The connection parameters.</param>
        /// <param name="bPreviewMode">If set to <c>true</c> [b preview mode].</param>
        public void RunEngine(string configFileLoaded, ConnectionParameters param, bool bPreviewMode, string itemSQL)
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

            IGeocoding engine = WorkItem.Services.Get<IGeocoding>();

            // geocodeType picks what gets linked to the network: 0 catchments, 1 load points, 2
            // stations. Any other value runs no engine call, yet the map is still refreshed.
            switch (param.geocodeType)
            {
                case 0:

                    engine.geocode(WorkItem, param.netWorkType, param.maxDistance, param.ConnectionType, param.maxDiameter,itemSQL);
                    break;

                case 1:
                    engine.geocodeLoadPoints(WorkItem, param.netWorkType, param.maxDistance, param.ConnectionType, param.maxDiameter,itemSQL);
                    break;

                case 2:
                    engine.geocodeStations(WorkItem, param.netWorkType, param.maxDistance, param.ConnectionType, param.maxDiameter,itemSQL);
                    break;
            }

            // Refreshes after the engine call so the map draws the new connections.
            if (selectionLayerService != null)
                selectionLayerService.RefreshMap(false, false);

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
                // Enables the run button once the data tables report that validation has
                // completed.
                View.EnableRunBtn();
        }

        #endregion Event handler methods


        /// <summary>
        /// Fills the netWork comboBox with all available network with given status codes
        /// </summary>
        /// <param name="control"></param>
        public void FillNetworkType(ComboBox control)
        {
            control.Items.Clear();

            // Offers only distinct status code names whose StatusCodeTypeNo is "4".
            List<string> statusCode = _dataTables.GetCSTable("m_StatusCode").GetDistinctStringsFilteredOrder("StatusCodeName", "StatusCodeTypeNo", "4");

            // "All" always sits at index 0, so the status code names start at index 1 and the box
            // opens on "All".
            control.Items.Add("All");
            control.Items.AddRange(statusCode.ToArray());
            control.SelectedIndex = 0;
        }
        protected override void OnViewSet()
        {
            base.OnViewSet();
        }

    }
}
