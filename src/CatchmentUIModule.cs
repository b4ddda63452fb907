using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    /// <summary>
    /// The module the host loads with its root WorkItem: a "Catchment" menu with one entry per panel.
    /// </summary>
    public class CatchmentUIModule : ModuleInit
    {
        /// <summary>
        /// The id every catchment panel is added under; their presenters remove it by this id.
        /// </summary>
        public const string ViewId = "CatchmentView";
        public const string MainMenuSite = "MainMenu";
        public const string DockWorkspace = "DockWorkspace";

        private readonly WorkItem _rootWorkItem;

        public CatchmentUIModule(WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            ToolStripMenuItem menu = new ToolStripMenuItem("Catchment");
            menu.DropDownItems.Add("Catchment delineation", null, delegate { ShowView<DelineationWizard>(); });
            menu.DropDownItems.Add("Connection tool", null, delegate { ShowView<ConnectionWizard>(); });
            menu.DropDownItems.Add("Catchment slope && length", null, delegate { ShowView<SlopeAndLengthForm>(); });
            menu.DropDownItems.Add("Catchment processing", null, delegate { ShowView<ProcessingWizard>(); });
            _rootWorkItem.UIExtensionSites[MainMenuSite].Add(menu);
        }

        /// <summary>
        /// One catchment panel is open at a time: a panel still open under the id is closed first.
        /// </summary>
        private void ShowView<TView>() where TView : new()
        {
            IWorkspace workspace = _rootWorkItem.Workspaces[DockWorkspace];
            object open = _rootWorkItem.SmartParts.Get(ViewId);
            if (open != null)
                workspace.Close(open);
            workspace.Show(_rootWorkItem.SmartParts.AddNew<TView>(ViewId));
        }
    }
}
