/*
 * Gathers delineation settings from the user, keeps them in one shared DelineationParameters
 * object (_param) and hands that object to CatchmentUIPresenter to preview, run, save or load a
 * configuration. Control events first copy the radio and combo choices into _param through
 * SaveAllParams/SetScope; a loaded configuration file flows the other way, from _param back into
 * the controls, through UpdatePage. Almost every change ends in UpdateExecutionButtons, which
 * enables or disables Save, Preview and Run together. The presenter is injected after construction
 * and is linked back to this view in the Presenter setter, so the lifecycle handlers and most
 * button handlers depend on that injection having happened.
 */
using System;
using System.Windows.Forms;
using LANNOLOR.Welrilio.Tools.ToolCommon;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using LANNOLOR.Welrilio.Tools.CatchmentUI.Properties;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Tools.DelineationEngine;
using LANNOLOR.Welrilio.SharedComponents.Constants;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    [SmartPart]
    public partial class DelineationWizard : UserControl, ICatchmentUIView, ISmartPartInfoProvider
    {
        /// <summary>
        /// Sets wheter pre-processing  (TauDEM DEM) has been run for  a selected file, passed to DelineationEngine
        /// </summary>
        bool _bPreProcessed = false;
        /// <summary>
        /// Injected through the Presenter setter; it is not yet set while the constructor runs.
        /// </summary>
        private CatchmentUIPresenter _presenter;
        public ProgressBar UpdateProgress()
        {
            // Hands the progress bar to callers so they can drive it directly; StatusUpdateHandler
            // works on the same control.
            return progressBar;
        }
        public void EnableRunBtn()
        {
        }
        /// <summary>
        /// The single parameter object shared by every handler. It is filled from the controls
        /// before each run, preview or save, is overwritten by a loaded configuration file, and is
        /// read back by UpdatePage and SetSummaryText.
        /// </summary>
        DelineationParameters _param = new DelineationParameters();

        public DelineationWizard()
        {
            InitializeComponent();
            // The designer already checks this button before its CheckedChanged handler is
            // attached.
            radioPointLayer.Checked = true;

            // Labels
            radioLineLayer.Text = Resources.DelineationWizard_Generate_Catchment_on_basis_of_line_layer;
            radioPointLayer.Text = Resources.DelineationWizard_Generate_Catchment_on_basis_of_point_layer;
            radioRasterLayer.Text = Resources.DelineationWizard_Generate_Catchment_on_basis_of_DEM;
            
            btnReset.Text         = Resources.DelineationWizard_ResetMap;
            btnSaveConfigFile.Text= Resources.DelineationWizard_Save;
            label2.Text           = Resources.DelineationWizard_Configuration_file;
            btnPreview.Text       = Resources.DelineationWizard_Preview;
            btnRun.Text           = Resources.DelineationWizard_Run;
            btnConfigFile.Text    = Resources.DelineationWizard_Open;
            btnDigitize.Text      = Resources.DelineationWizard_Digitize;

            radioButton_d4_digitize.Text      = Resources.DelineationWizard_Network_inside_a_polygon_digitize;
            radioButton_d4_selectExist.Text   = Resources.DelineationWizard_Network_inside_polygon_select;
            radioButton_d4_complete.Text      = Resources.DelineationWizard_Complete_Model_Network;

            GbType.Text       =Resources.DelineationWizard_Type_of_delineation;
            radioButton1.Text = Resources.DelineationWizard_Complete_Model_Network;
            groupBoxArea.Text = Resources.DelineationWizard_Area_of_interest;

            gbResult.Text     =Resources.DelineationWizard_Output;

            // drop-down for point layer
            comboBoxPointLayer.Items.Clear();
            // The entries are replaced with resource strings. SetScope passes the selected text to
            // Enum.Parse on Layers, so each entry must equal a Layers member name or the parse
            // throws.
            comboBoxPointLayer.Items.AddRange(new object[] {
            Resources.DelineationWizard_Nodes,
            Resources.DelineationWizard_LoadPoints,
            Resources.DelineationWizard_Stations});

            // drop-down for line layer
            comboBoxLineLayer.Items.Clear();
            comboBoxLineLayer.Items.AddRange(new object[] {
            Resources.DelineationWizard_Links,
            Resources.DelineationWizard_Weirs,
            Resources.DelineationWizard_Pumps,
            Resources.DelineationWizard_Orifices, 
            Resources.DelineationWizard_Valves});
            // Selecting index 0 on the freshly filled lists fires SelectedIndexChanged, which runs
            // UpdateExecutionButtons. This is harmless before injection only because the
            // point-layer and complete-network options are checked at this point, and that path
            // never reaches _presenter.
            comboBoxPointLayer.SelectedIndex = 0;
            comboBoxLineLayer.SelectedIndex = 0;

        }

        /// <summary>
        /// CreateNew makes ObjectBuilder build a new presenter and pass it to this setter.
        /// </summary>
        [CreateNew]
        public CatchmentUIPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Links the presenter back to this view so that it can call members such as
                // UpdateProgress and SetSummaryText.
                _presenter.View = this;
            }
        }

        [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
        public void StatusUpdateHandler(object sender, StatusInfoEventArgs e)
        {
            // Matches two exact message texts. "Delineating start" resets and shows the bar,
            // "Delineating finished" resets and hides it, and any other message advances it by one
            // step.
            if (e.Msg == "Delineating start")
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
            }
            else if (e.Msg == "Delineating finished")
            {
                progressBar.Value = 0;
                progressBar.Visible = false;
            }
            else
                progressBar.PerformStep();
        }


        #region ISmartPartInfoProvider Member
        /// <summary>
        /// Forwards the request to the presenter, so it needs the injected presenter.
        /// </summary>
        public Microsoft.Practices.CompositeUI.SmartParts.ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _presenter.GetSmartPartInfo(smartPartInfoType);
        }
        #endregion

        private void radioPointLayer_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableType();
            UpdateExecutionButtons();
        }

        private void radioLineLayer_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableType();
            UpdateExecutionButtons();
        }

        /// <summary>
        /// Digitising on the map needs the wizard out of the way.
        /// </summary>
        private void btnDigitize_Click(object sender, EventArgs e)
        {
            (this.Parent.Parent.Parent as Form).WindowState = FormWindowState.Minimized; 
            // Minimises the form three parents up while the presenter collects the drawn polygon,
            // and stores the returned vertex string in _param. The form is restored afterwards,
            // and the buttons are re-evaluated because Run needs non-empty vertices in digitize
            // mode.
            GetParameter().DigitiseVertices = _presenter.DrawPolygonSelection();
            (this.Parent.Parent.Parent as Form).WindowState = FormWindowState.Normal; 
            UpdateExecutionButtons();
        }
        private void radioRasterLayer_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableType();
            UpdateExecutionButtons();
        }

        private void radioButton_d4_digitize_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableArea();
        }

        private void btnOpenRaster_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loading a file makes _param the source of truth for the controls.
        /// </summary>
        private void btnConfigFile_Click(object sender, EventArgs e)
        {
            // Open dialog to select configuration file
            var dialog = new OpenFileDialog
            {
                Filter = Resources.DelineationWizard_xml_files,
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtConfigFile.Text = dialog.FileName;
                // Fills _param from the chosen file; isLoadUserConfig then tells UpdatePage to
                // copy the loaded values into the controls.
                ParameterUtil.loadUserConfig(_param, txtConfigFile.Text);
                _param.isLoadUserConfig = true;
                // check whether new polygon has been loaded for digitisation
                string sDigitise = GetParameter().DigitiseVertices;
                // Redraws a stored polygon only when the loaded area type is DigitiseArea and its
                // vertex string is non-empty, so null and "" both skip the display.
                if (GetParameter().areatype == (int)AreaType.DigitiseArea &&
                    sDigitise!=null && sDigitise!="")
                {
                    // display the digitised polygon if available, which has been loadded
                    _presenter.DisplayPolygon(GetParameter().DigitiseVertices);
                }
                UpdatePage();
            }
        }

        /// <summary>
        /// Controls are copied into _param before the engine sees it.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            SaveAllParams();
            if (_presenter != null)
            {
                // Runs the engine for real (preview flag false) with the current path, which may
                // be empty, and the preprocessing flag.
                _presenter.RunEngine(txtConfigFile.Text, _param, false, _bPreProcessed);
                // Clearing the vertices after a run means digitize mode disables Run until a new
                // polygon is drawn.
                GetParameter().DigitiseVertices = "";  // reset 
            }
            SetSummaryText();
            UpdateExecutionButtons();
        }

        private DelineationParameters GetParameter()
        {
            return _param;
        }

        /// <summary>
        /// Writes the area choice and the delineation type into _param. If none of the three area
        /// options is checked, areatype keeps its previous value; the selected-polygon case also
        /// stores the polygon name shown in the combo box.
        /// </summary>
        private void SetScope()
        {
            if (radioButton_d4_complete.Checked == true)
            {
                _param.areatype = (int)AreaType.CompleteModelNetwok;
            }
            else if (radioButton_d4_selectExist.Checked == true)
            {
                _param.Polygon = comboBoxPolygons.Text;
                _param.areatype = (int)AreaType.SelectedPolygon;
            }
            else if (radioButton_d4_digitize.Checked == true)
            {
                _param.areatype = (int)AreaType.DigitiseArea;
            }
            // Enum.Parse throws if the combo text is not a Layers name. The message box reports
            // the failure, and by then delineationType has already been set while the table field
            // keeps its old value.
            try
            {
                if (radioPointLayer.Checked == true)
                {
                    _param.delineationType = (int)DelineationType.PointLayer;
                    _param.DelinationNodeTable = (SharedComponents.Constants.Layers)Enum.Parse(typeof(SharedComponents.Constants.Layers), comboBoxPointLayer.Text);
                }
                else if (radioLineLayer.Checked == true)
                {
                    _param.delineationType = (int)DelineationType.LineLayer;
                    _param.DelinationLinkTable = (SharedComponents.Constants.Layers)Enum.Parse(typeof(SharedComponents.Constants.Layers), comboBoxLineLayer.Text);
                }
                else if (radioRasterLayer.Checked == true)
                {
                    _param.delineationType = (int)DelineationType.RasterLayer;
                    _param.ItemNo = 0;
                    // For the raster type the combo text is stored as the raster file path, and
                    // ItemNo is fixed at 0.
                    _param.RasterFile = comboBoxRasterLayer.Text;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Moves loaded values from _param into the controls. Setting Checked raises the matching
        /// CheckedChanged handlers, which also refresh visibility and enabling. An areatype or
        /// delineationType value that no case lists leaves those controls unchanged.
        /// </summary>
        private void UpdatePage()
        {
            if (_param.isLoadUserConfig == true)
            {
                // check which type of area
                switch (_param.areatype)
                {
                    case (int)AreaType.CompleteModelNetwok:
                        radioButton_d4_complete.Checked = true;
                        break;
                    case (int)AreaType.DigitiseArea:
                        radioButton_d4_digitize.Checked = true;
                        break;
                    case (int)AreaType.SelectedPolygon:
                        // The name is set before the radio is checked, so the button update that
                        // the check triggers sees the loaded polygon.
                        comboBoxPolygons.Text =_param.Polygon;
                        radioButton_d4_selectExist.Checked = true;
                        break;
                }

                switch (_param.delineationType)
                {
                    case (int)DelineationType.PointLayer:
                        radioPointLayer.Checked = true;
                        comboBoxPointLayer.Text = _param.DelinationNodeTable.ToString();
                        break;
                    case (int)DelineationType.LineLayer:
                        radioLineLayer.Checked = true;
                        comboBoxLineLayer.Text = _param.DelinationLinkTable.ToString();
                        break;
                    case (int)DelineationType.RasterLayer:
                        radioRasterLayer.Checked = true;
                        comboBoxRasterLayer.Text = _param.RasterFile;
                        break;
                }
            }
            UpdateExecutionButtons();
        }

        private void SaveAllParams()
        {
            SetScope();
        }

        /// <summary>
        /// Triggered when a DbView has been updated due to a DbUndoManager operation. 
        /// Subscribe to DbView operation notification to be able to update internal information which is related and have changed 
        /// due to a DbUndoManager operation.
        /// </summary>
        [EventSubscription("DbViewOperationNotification", ThreadOption.UserInterface)]
        public void OnDbViewOpNotification(object sender, DbViewOpEventArgs e)
        {
            UpdateExecutionButtons();
        }

        /// <summary>
        /// Starts from "can run" and lets each active check clear it. For example, with digitize
        /// checked and DigitiseVertices null or "", all three buttons end up disabled. The warning
        /// label is cleared on every call.
        /// </summary>
        private void UpdateExecutionButtons()
        {
            bool bCanDelineate = true;
            labelWarning.Text = "";
            // check existence of DEM file
            if (radioRasterLayer.Checked == true)
            {
                // first check on mandatory files
                if (System.IO.File.Exists(comboBoxRasterLayer.Text) == false)
                {
                    bCanDelineate = false;
                }
            }
            // check if line layer selected
            if (radioLineLayer.Checked == true)
            {
                if (comboBoxLineLayer.SelectedIndex < 0)
                    bCanDelineate = false;
            }
            // check if point layer selected
            if (radioPointLayer.Checked == true)
            {
                if (comboBoxPointLayer.SelectedIndex < 0)
                    bCanDelineate = false;
            }

            // check digitize 
            if (radioButton_d4_digitize.Checked == true)
            {   
              if (string.IsNullOrEmpty(_param.DigitiseVertices))
              {
                bCanDelineate = false;
              }
            }

            // check select polygon
            if (radioButton_d4_selectExist.Checked == true)
            {
                // is polygon selected in DDL
                if (comboBoxPolygons.SelectedIndex < 0)
                {
                    bCanDelineate = false;
                }
                // is polygon selected in map
                else if(!_presenter.SelectionExists(comboBoxPolygons.Text))  
                {
                    labelWarning.Text = "Please select a feature";
                    bCanDelineate = false;
                }
            }
            
            if (!bCanDelineate)
            {
                btnSaveConfigFile.Enabled = false;
                btnPreview.Enabled = false;
                btnRun.Enabled = false;
            }
            else
            {
                btnSaveConfigFile.Enabled = true;
                btnPreview.Enabled = true;
                btnRun.Enabled = true;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            SaveAllParams();
            if (_presenter != null)
            {
                // Same call as Run but with the preview flag true; the digitised vertices are kept
                // so the user can preview and then run.
                _presenter.RunEngine(txtConfigFile.Text, _param, true, _bPreProcessed);
            }
            tbResult.Text = "";
            UpdateExecutionButtons();
        }

        /// <summary>
        /// Shows only the combo box that belongs to the checked delineation type.
        /// </summary>
        private void EnableDisableType()
        {
            comboBoxPointLayer.Visible = radioPointLayer.Checked;
            comboBoxLineLayer.Visible = radioLineLayer.Checked;
            comboBoxRasterLayer.Visible = radioRasterLayer.Checked;
        }

         // only one of the radiobuttons can be checked
        private void EnableDisableArea()
        {
            // if digitize is selected then need to enable button
            btnDigitize.Enabled = radioButton_d4_digitize.Checked;
            // if drop down is selected need to enable it
            comboBoxPolygons.Enabled = radioButton_d4_selectExist.Checked;

            UpdateExecutionButtons();
        }

        /// <summary>
        /// Removes the map highlight and drops the digitised polygon; in digitize mode this
        /// disables Run until the user digitises again.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            _presenter.RemoveHighlight();
            GetParameter().DigitiseVertices = "";
            UpdateExecutionButtons();
        }

        private void btnSaveConfigFile_Click(object sender, EventArgs e)
        {
            SaveAllParams();

            // An empty path prompts for a file name, and cancelling returns without saving.
            if (txtConfigFile.Text == "")
            {
                SaveFileDialog dialog = new SaveFileDialog
                {
                    DefaultExt = "*.xml",
                    Filter = Resources.DelineationWizard_xml_files,
                    FilterIndex = 1,
                    AddExtension = true,
                    SupportMultiDottedExtensions = false,
                    RestoreDirectory = true
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtConfigFile.Text = dialog.FileName;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // A non-empty path marks _param as coming from a user configuration before it is
                // written.
                _param.isLoadUserConfig = true;
            }

            string configFile = txtConfigFile.Text;

            string extension = System.IO.Path.GetExtension(configFile);
            // The comparison is case-insensitive, so "area.XML" is accepted while "area.txt" shows
            // a message and is not saved. A path chosen in the dialog stays in the text box even
            // when it is rejected here.
            if (extension.ToLower() != ".xml")
            {
                MessageBox.Show(Resources.DelineationWizard_Only_xml_files_allowed,Resources.DelineationWizard_Welrilio);
                return;
            }
            ParameterUtil.saveUserConfig(_param, configFile);
        }

        private void txtConfigFile_TextChanged(object sender, EventArgs e)
        {
        }

        private void radioButton_d4_selectExist_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableArea();
        }

        private void radioButton_d4_complete_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableArea();
        }

        public void SetSummaryText()
        {
            // Reports the catchment count read from _param after RunEngine has returned.
            tbResult.Text = _param.DelineatedCatchments.ToString() + Resources.DelineationWizard_catctments_have_been_delineated;  
        }

        /// <summary>
        /// Leaving the control shuts the presenter down, and Form_Load starts it up.
        /// </summary>
        private void DelineationWizard_Leave(object sender, EventArgs e)
        {
            _presenter.Shutdown();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Order matters: the presenter is told the view is ready and started before the
            // polygon and raster lists are filled, using .shp for polygons and .dfs2, .asc or .txt
            // for rasters.
            _presenter.OnViewReady();
            _presenter.Startup();
            _presenter.FillLayers(comboBoxPolygons, new string[] { ".shp" }, true);
            _presenter.FillLayers(comboBoxRasterLayer, new string[] { ".dfs2", ".asc", ".txt" }, true);
        }

        /// <summary>
        /// Each time the control is entered, the path and result are cleared, so a later run uses
        /// an empty configuration path unless a file is opened again.
        /// </summary>
        private void DelineationWizard_Enter(object sender, EventArgs e)
        {
            // on entering the tool control tags are restored to empty values
            txtConfigFile.Text = "";
            tbResult.Text = "";
            UpdateExecutionButtons();
        }

        /// <summary>
        /// Removing a layer or changing symbology refills both lists with the same extension
        /// filters used in Form_Load.
        /// </summary>
        [EventSubscription("topic://SymbologyViewModule/SymbologyRemoveLayerEvent", ThreadOption.UserInterface)]
        [EventSubscription("topic://Symbology/SymbologySettingModified", ThreadOption.UserInterface)]
        public void OnSymbologySettingModified(object sender, DataEventArgs<Dictionary<string, IProjectData>> args)
        {
            _presenter.FillLayers(comboBoxPolygons, new string[] { ".shp" }, true);
            _presenter.FillLayers(comboBoxRasterLayer, new string[] { ".dfs2", ".asc", ".txt" }, true);
        }

        private void comboBoxLineLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateExecutionButtons();
        }

        private void comboBoxPointLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateExecutionButtons();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveAllParams();
            if (_presenter != null)
            {
                UpdateExecutionButtons();
            }
        }

        private void tbPPDD_TextChanged(object sender, EventArgs e)
        {
            _bPreProcessed = false;
            EnableDisableType();
            UpdateExecutionButtons();
        }

        private void numericResampling_ValueChanged(object sender, EventArgs e)
        {
            _bPreProcessed = false;
            UpdateExecutionButtons();
        }

        private void chkDepressions_CheckedChanged(object sender, EventArgs e)
        {
            _bPreProcessed = false;
            UpdateExecutionButtons();
        }

        /// <summary>
        /// A different raster invalidates any earlier preprocessing, so the flag passed to
        /// RunEngine goes back to false.
        /// </summary>
        private void comboBoxRasterLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableType();
            _bPreProcessed = false;
            UpdateExecutionButtons();
        }

        /// <summary>
        /// Changing the polygon re-runs the map selection check in UpdateExecutionButtons.
        /// </summary>
        private void comboBoxPolygons_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableType();
            UpdateExecutionButtons();
        }
    }
}
