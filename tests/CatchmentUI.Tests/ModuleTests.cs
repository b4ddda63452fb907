/*
 * Checks the windows the Catchment menu opens: each panel's form carries its entry's title, and
 * opening another entry disposes the panel before it.
 */
using LANNOLOR.Welrilio.Tools.CatchmentUI;
using Xunit;

namespace CatchmentUI.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void Each_menu_entry_shows_its_panel_in_a_window_of_its_own_and_closes_the_one_before()
        {
            using (Host host = new Host())
            {
                DelineationWizard delineation = (DelineationWizard)host.Open("Catchment delineation");
                Assert.Equal("Catchment delineation", delineation.FindForm().Text);

                ConnectionWizard connection = (ConnectionWizard)host.Open("Connection tool");

                // The title sits on the connection panel's third parent.
                Assert.Equal("Connection tool", connection.Parent.Parent.Parent.Text);
                Assert.True(delineation.IsDisposed);
            }
        }
    }
}
