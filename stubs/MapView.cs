// Stand-in for the host's map view, which can't be had here: the layers and the current selection
// come from the project file, a drawn polygon is typed into a small dialog, and whatever the map
// would draw is written to the host log.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.SharedComponents;

namespace LANNOLOR.Welrilio.MapView.Interface.Services
{
    public interface IMapViewAccessor
    {
        void DisableMapTools();
        void EnableMapTools();
        string DrawPolygonSelection();
        void RemoveHighlight();
        void DisplayTrackPolygon(Point2D[] vertices, bool clearPrevious, bool zoomTo);
        bool Highlight(string table, List<string> muids, bool clearPrevious);
        List<string> GetSelectedMuids(string layer);
        void RefreshMap(bool zoomToExtent, bool reloadLayers);
    }

    public interface IMapViewLayers
    {
        string[] GetCustomLayerNames();
        string[] GetMzLayerNames();
        string GetLayerFilePath(string layerName);
        List<string> GetNonDbSelectedFeatures(string layerName);
    }

    /// <summary>
    /// The map of a project file: table MapLayer (Name, FilePath relative to the file), MapSelection
    /// (Layer, Id) and MapFeature (Layer, Id, Vertices as "x,y;x,y;..."). Grid (.dfs2) layers are
    /// also the Mz layers.
    /// </summary>
    public class MapViewService : IMapViewAccessor, IMapViewLayers
    {
        private readonly DataSet _project;
        private readonly string _folder;

        public MapViewService(DataSet project, string folder)
        {
            _project = project;
            _folder = folder;
        }

        public void DisableMapTools()
        {
            HostLog.Write("DisableMapTools");
        }

        public void EnableMapTools()
        {
            HostLog.Write("EnableMapTools");
        }

        /// <summary>
        /// Asks for the polygon's vertices; cancelling gives "".
        /// </summary>
        public string DrawPolygonSelection()
        {
            using (Form dialog = new Form { Name = "PolygonDialog", Text = "Digitize polygon", Width = 360, Height = 120 })
            {
                TextBox vertices = new TextBox { Name = "vertices", Dock = DockStyle.Top };
                Button ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(vertices);
                dialog.Controls.Add(new Label { Text = "Vertices (x,y;x,y;...):", Dock = DockStyle.Top });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return dialog.ShowDialog() == DialogResult.OK ? vertices.Text : "";
            }
        }

        public void RemoveHighlight()
        {
            HostLog.Write("RemoveHighlight");
        }

        public void DisplayTrackPolygon(Point2D[] vertices, bool clearPrevious, bool zoomTo)
        {
            HostLog.Write("DisplayTrackPolygon(" + string.Join(";", vertices) + ", " + clearPrevious + ", " + zoomTo + ")");
        }

        public bool Highlight(string table, List<string> muids, bool clearPrevious)
        {
            HostLog.Write("Highlight(" + table + ", " + string.Join(",", muids) + ", " + clearPrevious + ")");
            return muids.Count > 0;
        }

        public List<string> GetSelectedMuids(string layer)
        {
            return _project.Tables["MapSelection"].Rows.Cast<DataRow>().Where(row => (string)row["Layer"] == layer).Select(row => (string)row["Id"]).ToList();
        }

        public void RefreshMap(bool zoomToExtent, bool reloadLayers)
        {
            HostLog.Write("RefreshMap(" + zoomToExtent + ", " + reloadLayers + ")");
        }

        public string[] GetCustomLayerNames()
        {
            return _project.Tables["MapLayer"].Rows.Cast<DataRow>().Select(row => (string)row["Name"]).ToArray();
        }

        public string[] GetMzLayerNames()
        {
            return GetCustomLayerNames().Where(name => GetLayerFilePath(name).ToLower().EndsWith(".dfs2")).ToArray();
        }

        public string GetLayerFilePath(string layerName)
        {
            DataRow layer = _project.Tables["MapLayer"].Rows.Cast<DataRow>().First(row => (string)row["Name"] == layerName);
            return Path.GetFullPath(Path.Combine(_folder, (string)layer["FilePath"]));
        }

        public List<string> GetNonDbSelectedFeatures(string layerName)
        {
            return GetSelectedMuids(layerName);
        }

        /// <summary>
        /// The polygons of the selected features of the layer with this file path.
        /// </summary>
        internal List<Point2D[]> SelectedPolygons(string filePath)
        {
            string layer = GetCustomLayerNames().FirstOrDefault(name => GetLayerFilePath(name) == filePath);
            List<string> selected = GetSelectedMuids(layer);
            return _project.Tables["MapFeature"].Rows.Cast<DataRow>()
                .Where(row => (string)row["Layer"] == layer && selected.Contains((string)row["Id"]))
                .Select(row => ParseVertices((string)row["Vertices"])).ToList();
        }

        internal static Point2D[] ParseVertices(string vertices)
        {
            return vertices.Split(';').Select(vertex => vertex.Split(','))
                .Select(xy => new Point2D(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture))).ToArray();
        }
    }
}
