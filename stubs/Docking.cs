// Stand-in for the docking library and its application-block workspace, which no registry serves:
// a view is shown in a floating window with the title, size and place its presenter asks for.
using System;
using System.Drawing;
using System.Windows.Forms;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars.Docking;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float
    }
}

namespace CABDevExpress.SmartPartInfos
{
    public class DockManagerSmartPartInfo : ISmartPartInfo
    {
        public string Title { get; set; }
        public DockingStyle Dock { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
    }
}

namespace CABDevExpress.Workspaces
{
    /// <summary>
    /// Shows each view in a floating window, two containers deep as in the docking library (window,
    /// dock panel, control container). Closing the window removes the view from its WorkItem.
    /// </summary>
    public class DockManagerWorkspace : IWorkspace
    {
        private readonly WorkItem _workItem;
        private readonly Form _owner;

        public DockManagerWorkspace(WorkItem workItem, Form owner)
        {
            _workItem = workItem;
            _owner = owner;
        }

        public void Show(object smartPart)
        {
            Control view = (Control)smartPart;
            DockManagerSmartPartInfo info = (DockManagerSmartPartInfo)((ISmartPartInfoProvider)smartPart).GetSmartPartInfo(typeof(DockManagerSmartPartInfo));
            Form window = new Form
            {
                Text = info.Title,
                StartPosition = FormStartPosition.Manual,
                Location = info.FloatLocation,
                ClientSize = info.FloatSize
            };
            Panel dockPanel = new Panel { Dock = DockStyle.Fill };
            Panel controlContainer = new Panel { Dock = DockStyle.Fill };
            view.Dock = DockStyle.Fill;
            controlContainer.Controls.Add(view);
            dockPanel.Controls.Add(controlContainer);
            window.Controls.Add(dockPanel);
            window.FormClosed += delegate { _workItem.SmartParts.Remove(smartPart); };
            window.Show(_owner);
        }

        public void Close(object smartPart)
        {
            Form window = ((Control)smartPart).FindForm();
            if (window != null)
                window.Close();
        }
    }
}
