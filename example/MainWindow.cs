// The example host: plays the host program's part for the catchment module, and no more.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CABDevExpress.Workspaces;
using LANNOLOR.Welrilio.DataModule.Interface.Services;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.MapView.Interface.Services;
using LANNOLOR.Welrilio.Tools.CatchmentUI;
using LANNOLOR.Welrilio.Tools.Interface;
using LANNOLOR.Welrilio.Tools.Interface.Services;
using Microsoft.Practices.CompositeUI;

namespace Example
{
    /// <summary>
    /// The host's main window: its menu is the module's menu site, and it shows the host log.
    /// </summary>
    public class MainWindow : Form
    {
        private MainWindow()
        {
            Text = "Catchment module example";
            Size = new System.Drawing.Size(700, 400);
            TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            MainMenuStrip = new MenuStrip();
            Controls.Add(log);
            Controls.Add(MainMenuStrip);
            Action<string> write = line => log.AppendText(line + Environment.NewLine);
            HostLog.Written += write;
            FormClosed += delegate { HostLog.Written -= write; };
        }

        public WorkItem RootWorkItem { get; } = new WorkItem();

        /// <summary>
        /// Builds the host around the project file: the stand-in services over its tables and map,
        /// the menu site and docking workspace, then loads the catchment module.
        /// </summary>
        public static MainWindow Start(string projectFile)
        {
            MainWindow window = new MainWindow();
            WorkItem root = window.RootWorkItem;
            DataSet project = new DataSet();
            project.ReadXml(projectFile);
            MapViewService map = new MapViewService(project, Path.GetDirectoryName(Path.GetFullPath(projectFile)));
            root.Services.Add<IDataTableContainer>(new DataTableContainer(root, project));
            root.Services.Add<IMapViewAccessor>(map);
            root.Services.Add<IMapViewLayers>(map);
            root.Services.Add<IGeocoding>(new GeocodingEngine());
            root.Services.Add<ICatchmentSlope>(new CatchmentSlopeEngine());
            root.Services.Add<ICatchmentProcessing>(new CatchmentProcessingEngine());
            root.UIExtensionSites.Add(new UIExtensionSite(window.MainMenuStrip), CatchmentUIModule.MainMenuSite);
            root.Workspaces.Add(new DockManagerWorkspace(root, window), CatchmentUIModule.DockWorkspace);
            new CatchmentUIModule(root).Load();
            HostLog.Write("Project " + projectFile + " loaded.");
            return window;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(Start(args[0]));
        }
    }
}
