/*
 * Drives the Connection tool panel of the example host through its controls and checks the lines
 * the host writes to HostLog, mainly the IGeocoding call a Run produces. Each test builds its own
 * Host, which clears HostLog.Lines and loads the sample project. Assertions that count from the
 * end of the log or demand a single matching line therefore see only that test's calls. Host.Click
 * pumps the message loop after pressing the button, so the call is already logged when the asserts
 * run.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.DataModule.Interface.EventArgs;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using LANNOLOR.Welrilio.MapView.Interface.Services;
using Xunit;

namespace CatchmentUI.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void Run_to_nearest_pipe_with_the_pipe_filter_passes_the_panel_to_the_engine()
        {
            using (Host host = new Host())
            {
                host.Open("Connection tool");
                host.Check("rdToNPipe");
                host.Find<CheckBox>("chbOnlyToPipe").Checked = true;
                host.Find<ComboBox>("cbNetworkType").SelectedItem = "Sanitary";
                host.Find<NumericUpDown>("nudMaxDist").Value = 50;
                host.Find<NumericUpDown>("nudMaxDiam").Value = 0.5m;
                host.Find<ComboBox>("cbPipePara").SelectedItem = "Diameter";
                host.Find<ComboBox>("cbCondition").SelectedItem = ">=";
                host.Find<ComboBox>("cbItemParam").SelectedItem = "Width";

                host.Click("btnRun");

                // The last two log lines must be the geocode call and then a map refresh.
                // netWorkType=2 matches Sanitary's position in the list the network-type test
                // expects, and itemSQL carries the chosen pipe parameter, condition and item
                // parameter.
                Assert.Equal(new[]
                {
                    "IGeocoding.geocode(netWorkType=2, maxDistance=50, connectionType=4, maxDiameter=0.5, itemSQL=Diameter >= (select Width from msm_Catchment where muid = '{0}'))",
                    "RefreshMap(False, False)"
                }, HostLog.Lines.Skip(HostLog.Lines.Count - 2));
            }
        }

        [Fact]
        public void Changing_the_item_type_drops_the_method_and_columns_of_the_old_type()
        {
            using (Host host = new Host())
            {
                host.Open("Connection tool");
                ComboBox itemType = host.Find<ComboBox>("cbItemType");
                // Index 1 is the type the save test reads back as Load Points. The method checked
                // under it must not survive the switch back to index 0, and the item parameter
                // list must again hold only the first type's columns.
                itemType.SelectedIndex = 1;
                host.Check("rdToNNodeWithinCatchment");
                itemType.SelectedIndex = 0;
                host.Click("btnRun");
                Assert.Contains("connectionType=0,", HostLog.Lines.Single(line => line.StartsWith("IGeocoding.geocode(")));
                Assert.Equal(new[] { "MUID", "Area", "Width" }, host.Find<ComboBox>("cbItemParam").Items.Cast<string>());
            }
        }

        [Fact]
        public void Run_without_the_map_accessor_still_connects()
        {
            using (Host host = new Host())
            {
                // Registering null under IMapViewAccessor leaves the panel no map accessor, so the
                // geocode call must be the last log line, with no refresh after it.
                host.WorkItem.Services.Add<IMapViewAccessor>(null);
                host.Open("Connection tool");

                host.Click("btnRun");

                Assert.StartsWith("IGeocoding.geocode(", HostLog.Lines.Last());
            }
        }

        [Fact]
        public void Progress_bar_takes_its_maximum_from_the_start_and_hides_when_finished()
        {
            using (Host host = new Host())
            {
                host.Open("Connection tool");
                // The recorder must be subscribed before the click to see the first StatusUpdate.
                // The bar is visible with maximum 5 at the start and hidden, still at 5, at the
                // end.
                var progress = host.RecordProgress();

                host.Click("btnRun");

                Assert.Equal("Started.:True/5", progress[0]);
                Assert.Equal("Finished.:False/5", progress[progress.Count - 1]);
            }
        }

        [Fact]
        public void Network_types_are_the_type_4_status_codes_refilled_when_m_StatusCode_synchronises()
        {
            using (Host host = new Host())
            {
                host.Open("Connection tool");
                ComboBox networkType = host.Find<ComboBox>("cbNetworkType");
                Assert.Equal(new[] { "All", "Combined", "Sanitary", "Storm" }, networkType.Items.Cast<string>());

                // Syncing msm_Node must leave the list at four entries. Only syncing m_StatusCode
                // refills it, putting Foul between Combined and Sanitary.
                host.Table("m_StatusCode").Rows.Add("Foul", "4");
                host.Fire("DbTableSynchronizing", new DbCmdEventArgs(new Dictionary<string, List<CommandResultInfo>> { { "msm_Node", new List<CommandResultInfo>() } }));
                Assert.Equal(4, networkType.Items.Count);

                host.Fire("DbTableSynchronizing", new DbCmdEventArgs(new Dictionary<string, List<CommandResultInfo>> { { "m_StatusCode", new List<CommandResultInfo>() } }));
                Assert.Equal(new[] { "All", "Combined", "Foul", "Sanitary", "Storm" }, networkType.Items.Cast<string>());
            }
        }

        [Fact]
        public void Save_and_open_round_trip()
        {
            string file = Host.TempFile("connection.xml");
            using (Host host = new Host())
            {
                host.Open("Connection tool");
                host.Find<ComboBox>("cbItemType").SelectedIndex = 1;
                host.Check("rdToNNodeWithinCatchment");
                host.Find<NumericUpDown>("nudMaxDist").Value = 25;
                host.Find<TextBox>("txtConfigFile").Text = file;
                host.Click("btnSaveConfigFile");

                // Reopening the entry gives a fresh panel, and the saved file is then loaded
                // through the open file dialog answered by the timer started just before the
                // click.
                host.Open("Connection tool");
                Host.AnswerOpenFile(file);
                host.Click("btnConfigFile");

                Assert.Equal("Load Points", host.Find<ComboBox>("cbItemType").Text);
                Assert.True(host.Find<RadioButton>("rdToNNodeWithinCatchment").Checked);
                Assert.Equal(25, host.Find<NumericUpDown>("nudMaxDist").Value);

                // Loading text that is not XML must leave the restored settings in place, so the
                // run still uses geocodeLoadPoints with maxDistance=25 and connectionType=1.
                string unreadable = Host.TempFile("unreadable.xml");
                File.WriteAllText(unreadable, "not xml");
                Host.AnswerOpenFile(unreadable);
                host.Click("btnConfigFile");
                host.Click("btnRun");
                Assert.StartsWith("IGeocoding.geocodeLoadPoints(netWorkType=0, maxDistance=25, connectionType=1,", HostLog.Lines.Single(line => line.StartsWith("IGeocoding.")));
            }
        }
    }
}
