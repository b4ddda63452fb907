/*
 * A Windows Forms control that serves as the view for CatchmentProcessingPresenter. The user moves
 * land use layers and components from the available lists into the chosen lists, and two grids
 * keep one row per chosen layer and one AD column per chosen component. Checkboxes decide which
 * number fields are used, and Run is enabled only while those numbers pass the presenter's
 * IsNumeric. Run copies every input into one ProcessingParameters and passes it to RunEngine.
 * Status events then drive the progress bar, and map or database events refill the lists. The
 * presenter must be injected before Load, because every handler goes through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Welrilio.DataModule.Interface.EventArgs;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using LANNOLOR.Welrilio.Tools.CatchmentUI.Properties;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    [SmartPart]
    public partial class ProcessingWizard : UserControl, ICatchmentUIView, ISmartPartInfoProvider
    {
        /// <summary>
        /// Set only through the Presenter setter. Load, GetSmartPartInfo, UpdateControls and the
        /// event handlers all dereference it.
        /// </summary>
        private CatchmentProcessingPresenter _presenter;

        /// <summary>
        /// One instance for the control's lifetime. SaveAllParams overwrites its fields on every
        /// Run.
        /// </summary>
        private ProcessingParameters _param = new ProcessingParameters();

        /// <summary>
        /// A row per chosen layer with its imperviousness, in the order the layers were chosen.
        /// </summary>
        private readonly CommonData _layerData = new CommonData();

        /// <summary>
        /// A row per chosen layer and a column per chosen component, both in the order chosen.
        /// </summary>
        private readonly SWQData2Dynamic _adData = new SWQData2Dynamic();

        /// <summary>
        /// Hands out the progress bar that StatusUpdateHandler also drives, so outside code can set
        /// it directly.
        /// </summary>
        public ProgressBar UpdateProgress()
        {
            return progressBar;
        }

        /// <summary>
        /// Enables Run unconditionally, without the numeric checks that UpdateControls makes.
        /// </summary>
        public void EnableRunBtn()
        {
            btnRun.Enabled = true;
        }

        public ProcessingWizard()
        {
            InitializeComponent();
            labelPage.Text = Resources.ProcessingWizard_Page_Setup;
            // Set before any row exists, so rows appended by UpdateRows start at 0 instead of
            // DBNull.
            _layerData.Tables[CommonData.FEATURES_TABLE].Columns[CommonData.IMPERVIOUS_FIELD].DefaultValue = 0m;
            dataGridViewLayers.DataSource = _layerData.Tables[CommonData.FEATURES_TABLE];
            // At this point the table has only the columns SWQData2Dynamic gives it. UpdateGrids
            // adds the component columns later.
            dataGridViewAD.DataSource = _adData.Tables[SWQData2Dynamic.SWQ_TABLE];
        }

        /// <summary>
        /// The ObjectBuilder attribute makes the builder create a new presenter and pass it through
        /// this setter. The setter then links the presenter back to this view.
        /// </summary>
        [CreateNew]
        public CatchmentProcessingPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _presenter.GetSmartPartInfo(smartPartInfoType);
        }

        private void ProcessingWizard_Load(object sender, EventArgs e)
        {
            // The presenter is readied and started before the lists are filled through it.
            _presenter.OnViewReady();
            _presenter.Startup();
            // Added before FillLayers, so this entry always sits first in the available list.
            listBoxLayers.Items.Add("Catchment");
            _presenter.FillLayers(listBoxLayers);
            _presenter.FillComponents(listBoxComponents);
            _presenter.FillTACurves(cbTACurve);
            // Both option boxes start unchecked, so no number field is in use and Run starts
            // enabled.
            UpdateControls();
        }

        /// <summary>
        /// The event broker delivers this on the UI thread, so the progress bar can be touched
        /// here.
        /// </summary>
        [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
        public void StatusUpdateHandler(object sender, StatusInfoEventArgs e)
        {
            // On start the sender carries the number of steps.
            if (e.Msg == Resources.ProcessingWizard_Progress_Started)
            {
                progressBar.Value = 0;
                // Convert.ToInt32 throws if the sender is not a number.
                progressBar.Maximum = Convert.ToInt32(sender);
                progressBar.Visible = true;
            }
            else if (e.Msg == Resources.ProcessingWizard_Progress_Finished)
            {
                progressBar.Value = 0;
                progressBar.Visible = false;
            }
            else
            {
                // Every other message counts as one step. PerformStep stops at Maximum rather than
                // throwing.
                progressBar.PerformStep();
            }
        }

        [EventSubscription("topic://SymbologyViewModule/SymbologyRemoveLayerEvent", ThreadOption.UserInterface)]
        [EventSubscription("topic://Symbology/SymbologySettingModified", ThreadOption.UserInterface)]
        public void OnSymbologySettingModified(object sender, DataEventArgs<Dictionary<string, IProjectData>> args)
        {
            // Chosen layers no longer on the map are dropped, with their grid rows.
            _presenter.FillLayers(listBoxLayers, false, listBoxChosenLayers);
            // Must follow the refill, because the grid rows are derived from listBoxChosenLayers.
            // Rows of layers still chosen keep their entered values.
            UpdateGrids();
        }

        [EventSubscription("DbTableSynchronizing", ThreadOption.UserInterface)]
        public void OnDbTableSynchronizing(object sender, DbCmdEventArgs arg)
        {
            // Syncs that touch only other tables are ignored.
            if (arg.TableActionMuids.ContainsKey("msm_ADComponent"))
            {
                _presenter.FillComponents(listBoxComponents, false, listBoxChosenComponents);
                UpdateGrids();
            }
        }

        /// <summary>
        /// All four arrow buttons go through MoveSelected, so grids update the same way for layers
        /// and components.
        /// </summary>
        private void btnAddLayer_Click(object sender, EventArgs e)
        {
            MoveSelected(listBoxLayers, listBoxChosenLayers);
        }

        private void btnRemoveLayer_Click(object sender, EventArgs e)
        {
            MoveSelected(listBoxChosenLayers, listBoxLayers);
        }

        private void btnAddComponent_Click(object sender, EventArgs e)
        {
            MoveSelected(listBoxComponents, listBoxChosenComponents);
        }

        private void btnRemoveComponent_Click(object sender, EventArgs e)
        {
            MoveSelected(listBoxChosenComponents, listBoxComponents);
        }

        private void MoveSelected(ListBox from, ListBox to)
        {
            // Only the single selected item moves. With nothing selected, nothing changes and the
            // grids are not rebuilt.
            object item = from.SelectedItem;
            if (item != null)
            {
                from.Items.Remove(item);
                // Appended at the end, so the chosen lists hold items in click order. UpdateGrids
                // relies on that order.
                to.Items.Add(item);
                UpdateGrids();
            }
        }

        /// <summary>
        /// Keeps the grids in step with the chosen lists. RunEngine reads row i as the i-th chosen
        /// layer and column i + 1 of the AD values as the i-th chosen component, so rows and columns
        /// are only ever removed or appended, as the list entries are.
        /// </summary>
        private void UpdateGrids()
        {
            // Every list item must be a string, or Cast throws InvalidCastException.
            List<string> layers = listBoxChosenLayers.Items.Cast<string>().ToList();
            List<string> components = listBoxChosenComponents.Items.Cast<string>().ToList();
            DataTable adValues = _adData.Tables[SWQData2Dynamic.SWQ_TABLE];
            UpdateRows(_layerData.Tables[CommonData.FEATURES_TABLE], CommonData.DESCRIPT_FIELD, layers);
            // Both tables get the same rows, keyed by the layer name held in their description
            // field.
            UpdateRows(adValues, SWQData2Dynamic.DESCRIPT_FIELD, layers);
            // Skip(1) keeps the first column, which holds the layer description. ToList takes a
            // snapshot first, because removing from a collection while enumerating it throws.
            foreach (DataColumn column in adValues.Columns.Cast<DataColumn>().Skip(1).Where(column => !components.Contains(column.ColumnName)).ToList())
            {
                adValues.Columns.Remove(column);
            }
            foreach (string component in components.Where(component => !adValues.Columns.Contains(component)))
            {
                // Appended at the end, so a component moved back and chosen again becomes the last
                // column, just as it becomes the last list entry.
                adValues.Columns.Add(new DataColumn(component, typeof(decimal)) { DefaultValue = 0m });
            }
            // The grid builds its columns when it is bound.
            dataGridViewAD.DataSource = null;
            dataGridViewAD.DataSource = adValues;
        }

        /// <summary>
        /// Removes rows whose name is no longer listed, then appends missing names in list order.
        /// For example, rows [A, B, C] with layers [A, C, D] become [A, C, D]. The Where is
        /// evaluated lazily, so a name listed twice gets only one row. The field must never hold
        /// DBNull, or the string cast throws.
        /// </summary>
        private static void UpdateRows(DataTable table, string field, List<string> layers)
        {
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(row => !layers.Contains((string)row[field])).ToList())
            {
                table.Rows.Remove(row);
            }
            foreach (string layer in layers.Where(layer => !table.Rows.Cast<DataRow>().Any(row => (string)row[field] == layer)))
            {
                DataRow row = table.NewRow();
                row[field] = layer;
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Wired to the option checkboxes' CheckedChanged and the number boxes' TextChanged, so the
        /// checks rerun on every keystroke. cbTACurve has no handler and is never checked.
        /// </summary>
        private void Input_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Each number is asked for only while its option is on, and Run is enabled only when the
        /// numbers in use parse.
        /// </summary>
        private void UpdateControls()
        {
            // Nested options follow their parent. For example, txtFixedValue is usable only when
            // both imperviousness boxes are ticked.
            chkFixedValue.Enabled = chkImperviousness.Checked;
            txtFixedValue.Enabled = chkImperviousness.Checked && chkFixedValue.Checked;
            txtMeanVelocity.Enabled = chkHydrology.Checked;
            txtReductionFactor.Enabled = chkHydrology.Checked;
            txtInitialLoss.Enabled = chkHydrology.Checked;
            chkFixedCurve.Enabled = chkHydrology.Checked;
            cbTACurve.Enabled = chkHydrology.Checked && chkFixedCurve.Checked;

            bool bCanRun = true;
            // Text in a disabled box is never checked. With imperviousness on and Fixed value off,
            // letters in txtFixedValue still leave Run enabled.
            if (txtFixedValue.Enabled && !_presenter.IsNumeric(txtFixedValue.Text))
                bCanRun = false;
            // Tests chkHydrology.Checked, which equals the Enabled state of these three boxes as
            // set above.
            if (chkHydrology.Checked && !(_presenter.IsNumeric(txtMeanVelocity.Text) && _presenter.IsNumeric(txtReductionFactor.Text) && _presenter.IsNumeric(txtInitialLoss.Text)))
                bCanRun = false;
            btnRun.Enabled = bCanRun;
        }

        private void SaveAllParams()
        {
            // Every chosen layer name must be a key of this dictionary, or the indexer below
            // throws KeyNotFoundException.
            Dictionary<string, string> shpLayers = _presenter.GetShpLayers();
            _param.includeImpervious = chkImperviousness.Checked;
            _param.fixedImpervious = chkFixedValue.Checked;
            // Fields not in use still get a value: Number gives 0 for blank or unparsable text.
            _param.FixedValue = Number(txtFixedValue);
            _param.availableLayers = listBoxLayers.Items.Cast<string>().ToList();
            // The lists hold file names; the engine takes the layers' full paths.
            _param.selectedLayers = listBoxChosenLayers.Items.Cast<string>().Select(layer => shpLayers[layer]).ToList();
            _param.layerValues = _layerData.Tables[CommonData.FEATURES_TABLE];
            _param.availableComponents = listBoxComponents.Items.Cast<string>().ToList();
            _param.selectedComponents = listBoxChosenComponents.Items.Cast<string>().ToList();
            _param.ADValues = _adData.Tables[SWQData2Dynamic.SWQ_TABLE];
            _param.indcludeHydro = chkHydrology.Checked;
            _param.meanVelocity = Number(txtMeanVelocity);
            _param.reducFactor = Number(txtReductionFactor);
            _param.iniLoss = Number(txtInitialLoss);
            _param.fixedCurve = chkFixedCurve.Checked;
            _param.timeCurve = cbTACurve.Text;
        }

        /// <summary>
        /// Reads a number as IsNumeric checks it; a number not in use may be blank and reads 0.
        /// </summary>
        private static double Number(TextBox textBox)
        {
            double value;
            double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
            return value;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Run stays disabled until the data module reports the tables validated.
            btnRun.Enabled = false;
            // Ends any cell edit still in progress, so a value being typed is committed before
            // SaveAllParams reads the tables.
            dataGridViewLayers.EndEdit();
            dataGridViewAD.EndEdit();
            SaveAllParams();
            // Reads the _param just filled by SaveAllParams.
            _presenter.RunEngine("", _param, false);
        }
    }
}
