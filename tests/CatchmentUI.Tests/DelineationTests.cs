/*
 * Drives the Catchment delineation panel and checks the result text, whether Run is enabled, and
 * the DelineationEngine.Process and map calls in HostLog. Most tests start from OpenOnNodes.
 * Polygon input comes from the host's polygon dialog, which Host.AnswerPolygon fills from a timer
 * started before the Digitize click opens it. Map selections and layer removals are made in the
 * host's tables and then announced by firing the matching event topic. Each Host clears the shared
 * log, and test parallelisation is off, so one test's log lines never mix with another's.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using Microsoft.Practices.CompositeUI.Utility;
using Xunit;

namespace CatchmentUI.Tests
{
    public class DelineationTests
    {
        /// <summary>
        /// The caller owns the returned Host and must dispose it. The point layer is already Nodes
        /// before any test step.
        /// </summary>
        private static Host OpenOnNodes()
        {
            Host host = new Host();
            host.Open("Catchment delineation");
            host.Find<ComboBox>("comboBoxPointLayer").SelectedItem = "Nodes";
            return host;
        }

        [Fact]
        public void Run_on_nodes_over_the_complete_network_shows_the_count()
        {
            using (Host host = OpenOnNodes())
            {
                host.Click("btnRun");

                Assert.Equal("6 catctments have been delineated", host.Find<TextBox>("tbResult").Text);
            }
        }

        [Fact]
        public void Preview_runs_the_engine_in_preview_mode_and_shows_no_count()
        {
            using (Host host = OpenOnNodes())
            {
                host.Click("btnPreview");

                // Preview must reach the engine once with preview=True, yet leave the result box
                // empty.
                Assert.Contains("preview=True", HostLog.Lines.Single(line => line.StartsWith("DelineationEngine.Process")));
                Assert.Equal("", host.Find<TextBox>("tbResult").Text);
            }
        }

        [Fact]
        public void Progress_bar_shows_on_start_and_hides_when_finished()
        {
            using (Host host = OpenOnNodes())
            {
                var progress = host.RecordProgress();

                host.Click("btnRun");

                Assert.Equal("Delineating start:True/100", progress[0]);
                Assert.Equal("Delineating finished:False/100", progress[progress.Count - 1]);
            }
        }

        [Fact]
        public void Digitised_polygon_counts_the_points_inside_and_is_cleared_by_the_run()
        {
            using (Host host = OpenOnNodes())
            {
                // Choosing digitising disables Run until a polygon is drawn, and Reset disables it
                // again.
                host.Check("radioButton_d4_digitize");
                Assert.False(host.Find<Button>("btnRun").Enabled);

                Host.AnswerPolygon("0,0;80,0;80,80;0,80");
                host.Click("btnDigitize");
                Assert.True(host.Find<Button>("btnRun").Enabled);
                host.Click("btnReset");
                Assert.False(host.Find<Button>("btnRun").Enabled);

                // The smaller rectangle yields two catchments where the whole network yields six.
                // The run then clears the polygon, which disables Run, and logs EnableMapTools.
                Host.AnswerPolygon("0,0;40,0;40,30;0,30");
                host.Click("btnDigitize");
                host.Click("btnRun");

                Assert.Equal("2 catctments have been delineated", host.Find<TextBox>("tbResult").Text);
                Assert.False(host.Find<Button>("btnRun").Enabled);
                Assert.Contains("EnableMapTools", HostLog.Lines);
            }
        }

        [Fact]
        public void Selected_polygon_needs_a_feature_selected_in_the_map()
        {
            using (Host host = OpenOnNodes())
            {
                host.Check("radioButton_d4_selectExist");
                ComboBox polygons = host.Find<ComboBox>("comboBoxPolygons");

                // A layer with no selected feature shows the warning and keeps Run disabled. The
                // subcatchments layer clears the warning without any selection made by the test.
                polygons.SelectedItem = Path.Combine(Host.DataFolder, "layers", "parks.shp");
                Assert.Equal("Please select a feature", host.Find<Label>("labelWarning").Text);
                Assert.False(host.Find<Button>("btnRun").Enabled);

                polygons.SelectedItem = Path.Combine(Host.DataFolder, "layers", "subcatchments.shp");
                Assert.Equal("", host.Find<Label>("labelWarning").Text);
                host.Click("btnRun");
                Assert.Equal("2 catctments have been delineated", host.Find<TextBox>("tbResult").Text);
            }
        }

        [Fact]
        public void Map_edits_refresh_the_selection_check_and_the_layer_lists()
        {
            using (Host host = OpenOnNodes())
            {
                string parks = Path.Combine(Host.DataFolder, "layers", "parks.shp");
                host.Check("radioButton_d4_selectExist");
                host.Find<ComboBox>("comboBoxPolygons").SelectedItem = parks;

                // After the Parks row goes into MapSelection and DbViewOperationNotification
                // fires, the warning must be gone and Run enabled.
                host.Table("MapSelection").Rows.Add("Parks", "1");
                host.Fire("DbViewOperationNotification", new DbViewOpEventArgs());
                Assert.Equal("", host.Find<Label>("labelWarning").Text);
                Assert.True(host.Find<Button>("btnRun").Enabled);

                // Removing the Parks layer row and firing the remove-layer topic, with an empty
                // dictionary as payload, must drop its path from the polygon list.
                host.RemoveRow("MapLayer", "Name = 'Parks'");
                host.Fire("topic://SymbologyViewModule/SymbologyRemoveLayerEvent", new DataEventArgs<Dictionary<string, IProjectData>>(new Dictionary<string, IProjectData>()));
                Assert.DoesNotContain(parks, host.Find<ComboBox>("comboBoxPolygons").Items.Cast<string>());
            }
        }

        [Fact]
        public void Save_and_open_restore_the_panel_and_redraw_the_digitised_polygon()
        {
            string file = Host.TempFile("delineation.xml");
            using (Host host = new Host())
            {
                host.Open("Catchment delineation");
                host.Check("radioLineLayer");
                host.Find<ComboBox>("comboBoxLineLayer").SelectedItem = "Weirs";
                host.Check("radioButton_d4_digitize");
                Host.AnswerPolygon("0,0;40,0;40,30;0,30");
                host.Click("btnDigitize");
                // Saving must create the file. Reopening the entry then gives a fresh panel before
                // the file is loaded back.
                host.Find<TextBox>("txtConfigFile").Text = file;
                host.Click("btnSaveConfigFile");
                Assert.True(File.Exists(file));

                host.Open("Catchment delineation");
                Host.AnswerOpenFile(file);
                host.Click("btnConfigFile");

                Assert.True(host.Find<RadioButton>("radioLineLayer").Checked);
                Assert.Equal("Weirs", host.Find<ComboBox>("comboBoxLineLayer").Text);
                Assert.True(host.Find<RadioButton>("radioButton_d4_digitize").Checked);
                Assert.True(host.Find<Button>("btnRun").Enabled);
                // Loading redraws the saved polygon as the last logged call, using the same vertex
                // text that AnswerPolygon typed.
                Assert.Equal("DisplayTrackPolygon(0,0;40,0;40,30;0,30, True, True)", HostLog.Lines[HostLog.Lines.Count - 1]);

                host.Click("btnRun");
                // The run passes the loaded file's path to the engine as its last argument.
                Assert.EndsWith("configFile=" + file + ")", HostLog.Lines.Single(line => line.StartsWith("DelineationEngine.Process")));
            }
        }
    }
}
