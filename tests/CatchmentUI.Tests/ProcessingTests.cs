/*
 * Drives the Catchment processing panel and checks the ICatchmentProcessing calls, transaction
 * lines and list contents it produces. Choose picks layers and components by selecting an entry in
 * a source list and pressing its add button. The layer grid then gets a row per chosen layer and
 * the AD grid a column per chosen component, and the tests fill their cells before Run. Project
 * changes are made in the host's tables and announced by firing the remove-layer or
 * DbTableSynchronizing topic, after which the chosen lists, source lists and grids must match the
 * remaining entries.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.DataModule.Interface.EventArgs;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using Microsoft.Practices.CompositeUI.Utility;
using Xunit;

namespace CatchmentUI.Tests
{
    public class ProcessingTests
    {
        private static Host OpenProcessing()
        {
            Host host = new Host();
            host.Open("Catchment processing");
            return host;
        }

        /// <summary>
        /// Sets the selection first and then presses the button, so the add acts on that entry.
        /// </summary>
        private static void Choose(Host host, string list, string item, string button)
        {
            host.Find<ListBox>(list).SelectedItem = item;
            host.Click(button);
        }

        /// <summary>
        /// File layers are logged by their full path under the sample data folder, while the
        /// Catchment layer is logged by name.
        /// </summary>
        private static string LayerPath(string file)
        {
            return Path.Combine(Host.DataFolder, "layers", file);
        }

        [Fact]
        public void Fixed_value_run_updates_the_imperviousness_table_with_that_value()
        {
            using (Host host = OpenProcessing())
            {
                host.Find<CheckBox>("chkImperviousness").Checked = true;
                host.Find<CheckBox>("chkFixedValue").Checked = true;
                host.Find<TextBox>("txtFixedValue").Text = "35";

                host.Click("btnRun");

                // The value 35 must reach UpdateImpTable inside a single Begin/EndTransaction pair
                // as the last three log lines, and Run stays enabled afterwards.
                Assert.Equal(new[] { "BeginTransaction", "ICatchmentProcessing.UpdateImpTable(value=35, scope=0)", "EndTransaction" }, HostLog.Lines.Skip(HostLog.Lines.Count - 3));
                Assert.True(host.Find<Button>("btnRun").Enabled);
            }
        }

        [Fact]
        public void Progress_bar_takes_its_maximum_from_the_start_and_hides_when_finished()
        {
            using (Host host = OpenProcessing())
            {
                host.Find<CheckBox>("chkImperviousness").Checked = true;
                // Subscribed before the click, the recorder shows the bar visible with maximum 5
                // at the start and hidden, still at 5, at the end.
                var progress = host.RecordProgress();

                host.Click("btnRun");

                Assert.Equal("Started.:True/5", progress[0]);
                Assert.Equal("Finished.:False/5", progress[progress.Count - 1]);
            }
        }

        [Fact]
        public void Chosen_layers_pass_their_paths_and_values_and_each_component_its_values_in_layer_order()
        {
            using (Host host = OpenProcessing())
            {
                Choose(host, "listBoxLayers", "Catchment", "btnAddLayer");
                Choose(host, "listBoxLayers", "roads.shp", "btnAddLayer");
                Choose(host, "listBoxComponents", "TSS", "btnAddComponent");
                DataGridView layers = host.Find<DataGridView>("dataGridViewLayers");
                DataGridView adValues = host.Find<DataGridView>("dataGridViewAD");
                // A newly chosen layer starts with 0 in its value cell.
                Assert.Equal(0m, layers.Rows[1].Cells[1].Value);
                layers.Rows[0].Cells[1].Value = 90m;
                layers.Rows[1].Cells[1].Value = 70m;
                // AD rows follow layer order, so TSS=1.5,2.5 lists the Catchment value and then
                // the roads value. Layers are joined with "; " as name or path=value.
                adValues.Rows[0].Cells["TSS"].Value = 1.5m;
                adValues.Rows[1].Cells["TSS"].Value = 2.5m;
                host.Find<CheckBox>("chkImperviousness").Checked = true;

                host.Click("btnRun");

                Assert.Contains("ICatchmentProcessing.Imperviousnes(layers=Catchment=90; " + LayerPath("roads.shp") + "=70, components=TSS=1.5,2.5)", HostLog.Lines);
            }
        }

        [Fact]
        public void No_chosen_layer_falls_back_to_the_imperviousness_table_with_0()
        {
            using (Host host = OpenProcessing())
            {
                host.Find<CheckBox>("chkImperviousness").Checked = true;

                host.Click("btnRun");

                // The fallback uses scope=0, the same as the fixed value run.
                Assert.Contains("ICatchmentProcessing.UpdateImpTable(value=0, scope=0)", HostLog.Lines);
            }
        }

        [Fact]
        public void Hydrology_passes_its_values_only_when_included_and_they_parse()
        {
            using (Host host = OpenProcessing())
            {
                host.Find<TextBox>("txtMeanVelocity").Text = "0.3";
                host.Find<TextBox>("txtReductionFactor").Text = "0.9";
                host.Find<CheckBox>("chkFixedCurve").Checked = true;
                host.Find<ComboBox>("cbTACurve").SelectedItem = "TACurve2";
                host.Click("btnRun");
                // Hydrology values typed while chkHydrology is unchecked must not reach the
                // engine.
                Assert.DoesNotContain(HostLog.Lines, line => line.StartsWith("ICatchmentProcessing.CalculateMOUSEHydrology"));

                host.Find<CheckBox>("chkHydrology").Checked = true;
                // Run is disabled right after hydrology is checked. Once an initial loss is typed,
                // the run logs all five values, with 0.0006 passed as typed.
                Assert.False(host.Find<Button>("btnRun").Enabled);
                host.Find<TextBox>("txtInitialLoss").Text = "0.0006";
                host.Click("btnRun");

                Assert.Contains("ICatchmentProcessing.CalculateMOUSEHydrology(meanVelocity=0.3, iniLoss=0.0006, reducFactor=0.9, fixedCurve=True, timeCurve=TACurve2)", HostLog.Lines);
            }
        }

        [Fact]
        public void Refresh_keeps_the_chosen_entries_still_there_and_drops_those_gone()
        {
            using (Host host = OpenProcessing())
            {
                Choose(host, "listBoxLayers", "Catchment", "btnAddLayer");
                Choose(host, "listBoxLayers", "roofs.shp", "btnAddLayer");
                Choose(host, "listBoxLayers", "roads.shp", "btnAddLayer");
                Choose(host, "listBoxComponents", "BOD", "btnAddComponent");
                Choose(host, "listBoxComponents", "TSS", "btnAddComponent");

                // Roads leaves MapLayer and BOD leaves msm_ADComponent, each announced by its own
                // topic.
                host.RemoveRow("MapLayer", "Name = 'Roads'");
                host.Fire("topic://SymbologyViewModule/SymbologyRemoveLayerEvent", new DataEventArgs<Dictionary<string, IProjectData>>(new Dictionary<string, IProjectData>()));
                host.RemoveRow("msm_ADComponent", "MUID = 'BOD'");
                host.Fire("DbTableSynchronizing", new DbCmdEventArgs(new Dictionary<string, List<CommandResultInfo>> { { "msm_ADComponent", new List<CommandResultInfo>() } }));

                // The remaining choices keep their order. roofs.shp stays chosen, so it must not
                // reappear in the source list. The grids shrink to two layer rows and a single TSS
                // column after Description.
                Assert.Equal(new[] { "Catchment", "roofs.shp" }, host.Find<ListBox>("listBoxChosenLayers").Items.Cast<string>());
                Assert.DoesNotContain("roofs.shp", host.Find<ListBox>("listBoxLayers").Items.Cast<string>());
                Assert.Equal(new[] { "TSS" }, host.Find<ListBox>("listBoxChosenComponents").Items.Cast<string>());
                Assert.Equal(new[] { "Description", "TSS" }, host.Find<DataGridView>("dataGridViewAD").Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
                Assert.Equal(2, host.Find<DataGridView>("dataGridViewLayers").Rows.Count);
            }
        }
    }
}
