/*
 * Drives the catchment slope-and-length panel through a test Host, which opens the panel by its
 * caption, finds controls by name, clicks buttons and fires topics, while HostLog records the
 * service calls made. Most tests start from OpenWithLayers, which selects the slope line shapefile
 * and the DEM so that OK starts enabled. Each test then changes one input or event and checks the
 * OK button state, the logged call, the progress updates, the layer list or the panel's removal.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using Microsoft.Practices.CompositeUI.Utility;
using Xunit;

namespace CatchmentUI.Tests
{
    public class SlopeTests
    {
        /// <summary>
        /// These full paths appear verbatim in the expected call string of the OK test, so they
        /// must match what the combo boxes hold.
        /// </summary>
        private static readonly string SlopeLines = Path.Combine(Host.DataFolder, "layers", "slopelines.shp");
        private static readonly string Dem = Path.Combine(Host.DataFolder, "layers", "dem.dfs2");

        /// <summary>
        /// Returns the host undisposed, so every caller owns it and wraps it in a using block.
        /// </summary>
        private static Host OpenWithLayers()
        {
            Host host = new Host();
            host.Open("Catchment slope && length");
            host.Find<ComboBox>("cbxSlopeLayer").SelectedItem = SlopeLines;
            host.Find<ComboBox>("cbxDEM").SelectedItem = Dem;
            return host;
        }

        [Fact]
        public void OK_is_enabled_only_when_both_files_exist_and_the_slope_parses()
        {
            // Copies the whole data tree into a temp folder with the same relative layout, so the
            // DEM file can be deleted without touching the shared data.
            string folder = Host.TempFolder();
            foreach (string file in Directory.GetFiles(Host.DataFolder, "*", SearchOption.AllDirectories))
            {
                string copy = folder + file.Substring(Host.DataFolder.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            using (Host host = new Host(Path.Combine(folder, "project.xml")))
            {
                host.Open("Catchment slope && length");
                Button ok = host.Find<Button>("btnOK");
                ComboBox dem = host.Find<ComboBox>("cbxDEM");
                // With only the slope layer chosen and no DEM selected, OK must stay disabled.
                host.Find<ComboBox>("cbxSlopeLayer").SelectedIndex = 0;
                Assert.False(ok.Enabled);

                // Single requires the DEM list to hold exactly one entry. The test deletes that
                // file and then selects it, so a listed but missing file must still leave OK
                // disabled.
                File.Delete(dem.Items.Cast<string>().Single());
                dem.SelectedIndex = 0;
                Assert.False(ok.Enabled);
            }
            using (Host host = OpenWithLayers())
            {
                Button ok = host.Find<Button>("btnOK");
                Assert.True(ok.Enabled);
                // A non-numeric minimum slope disables OK even though both files exist.
                host.Find<TextBox>("tbxMinSlope").Text = "two";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void OK_passes_overwrite_slope_direction_and_both_layers()
        {
            using (Host host = OpenWithLayers())
            {
                host.Find<CheckBox>("chkOverwrite").Checked = true;
                host.Find<ComboBox>("cbxDirection").SelectedItem = "Upstream";
                host.Find<TextBox>("tbxMinSlope").Text = "3.5";

                host.Click("btnOK");

                // The expected text fixes argument order and formatting: the checkbox logs as
                // True, 3.5 as typed, "Upstream" as direction=1, and scope=1.
                Assert.Contains("ICatchmentSlope.CalculateSlopeLength(overwrite=True, minimumSlope=3.5, direction=1, lineLayer=" + SlopeLines + ", demLayer=" + Dem + ", scope=1)", HostLog.Lines);
            }
        }

        [Fact]
        public void Progress_bar_takes_its_maximum_from_start_and_hides_when_finished()
        {
            using (Host host = OpenWithLayers())
            {
                var progress = host.RecordProgress();

                host.Click("btnOK");

                // The first entry comes from start, with the bar shown at maximum 5. The last
                // comes from finished, with the bar hidden and the maximum kept.
                Assert.Equal("start5:True/5", progress[0]);
                Assert.Equal("finished:False/5", progress[progress.Count - 1]);
            }
        }

        [Fact]
        public void Symbology_changes_refill_the_layer_lists()
        {
            using (Host host = OpenWithLayers())
            {
                host.RemoveRow("MapLayer", "Name = 'DEM'");

                // The payload is an empty dictionary, yet the event must still rebuild the lists
                // from the changed MapLayer table.
                host.Fire("topic://Symbology/SymbologySettingModified", new DataEventArgs<Dictionary<string, IProjectData>>(new Dictionary<string, IProjectData>()));

                Assert.Empty(host.Find<ComboBox>("cbxDEM").Items);
            }
        }

        [Fact]
        public void Cancel_closes_the_panel()
        {
            using (Host host = OpenWithLayers())
            {
                // Keeps a reference first, because host.View is null after cancelling. FindForm
                // then confirms the control was detached from any form.
                Control view = host.View;

                host.Click("btnCancel");

                Assert.Null(host.View);
                Assert.Null(view.FindForm());
            }
        }
    }
}
