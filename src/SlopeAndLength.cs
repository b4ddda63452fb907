/*
 * Collects the inputs for a slope-line calculation in a docked WinForms control and passes them to
 * a CatchmentSlopePresenter. The presenter is injected through the Presenter setter, which also
 * registers this control as its view. On Load the presenter is started, the DEM and line-layer
 * lists are filled through it, and the OK button's enabled state is computed. Each selection or
 * text change recomputes that state, and symbology events refill the lists. OK copies the control
 * values into one SlopeParameters object and hands it to RunEngine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using LANNOLOR.Welrilio.ProjectNodeData.Interface;
using LANNOLOR.Welrilio.Tools.ToolCommon;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    public interface ICatchmentUIView
    {
        void EnableRunBtn();
        /// <summary>
        /// Returns the progress bar itself rather than a value; the bar is created with Visible
        /// false, so showing it is left to the caller.
        /// </summary>
        ProgressBar UpdateProgress();
    }

    public class SlopeAndLengthForm : UserControl, ICatchmentUIView, ISmartPartInfoProvider
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label lblSlopeUnit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkOverwrite;
        public CheckBox chkSelectedOnly;
        private System.Windows.Forms.Label lblMinSlope;
        private System.Windows.Forms.ComboBox cbxDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.Label lblSlopeLayer;
        private ComboBox cbxSlopeLayer;
        private TextBox tbxMinSlope;
        private ComboBox cbxDEM;
        private ProgressBar progressBar;
        private System.Windows.Forms.Label lblDEM;
        /// <summary>
        /// Set only through the Presenter setter; Load, GetSmartPartInfo and UpdateLayersList use
        /// it without a null check, so injection has to happen before the control is loaded.
        /// </summary>
        private CatchmentSlopePresenter _presenter;
        /// <summary>
        /// A single instance kept for the control's lifetime; each OK click overwrites its fields
        /// from the controls before it is passed to RunEngine.
        /// </summary>
        private SlopeParameters _param = new SlopeParameters();
        private readonly ToolTip _toolTip;

        public void EnableRunBtn()
        {
        }

        public ProgressBar UpdateProgress()
        {
            return progressBar;
        }

        #region Constructor and Load
        public SlopeAndLengthForm()
        {
            InitializeComponent();
            this._toolTip = new ToolTip();
        }

        /// <summary>
        /// CreateNew makes ObjectBuilder build a fresh presenter and inject it here; the setter
        /// then points the presenter's View back at this control.
        /// </summary>
        [CreateNew]
        public CatchmentSlopePresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this._presenter.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// The presenter is readied and started first because the layer lists are filled through
        /// it, and the OK state is computed last so it sees the filled lists and the default
        /// direction.
        /// </summary>
        private void SlopeAndLengthTool_Load(object sender, EventArgs e)
        {
            this._presenter.OnViewReady();
            this._presenter.Startup();
            this._FillForm();
            this._handleSlopeValueAndUnitBeforeClickOKXML();
            this._UpdateExecutionButtons();
        }

        private void _FillForm()
        {
            // Selects "Downstream", the first of the two items; this raises SelectedIndexChanged
            // and so runs an early validation pass.
            this.cbxDirection.SelectedIndex = 0;
            this.UpdateLayersList();
        }

        private void _handleSlopeValueAndUnitBeforeClickOKXML()
        {
        }
        #endregion Constructor and Load

        #region configuration
        private void _LoadSettings()
        {
            try
            {
                UpdateLayersList();
            }
            catch
            { }
        }
        #endregion //configuration

        /// <summary>
        /// Both topics run the same refresh on the UI thread, so a changed or removed symbology
        /// layer shows up in the combo boxes; the event data is not read.
        /// </summary>
        [EventSubscription("topic://Symbology/SymbologySettingModified", ThreadOption.UserInterface)]
        [EventSubscription("topic://SymbologyViewModule/SymbologyRemoveLayerEvent", ThreadOption.UserInterface)]
        public void OnSymbologySettingModified(object sender, DataEventArgs<Dictionary<string, IProjectData>> args)
        {
            this.UpdateLayersList();
        }

        private void UpdateLayersList()
        {
            // The DEM list and the line list get different filter strings, "dfs2" and "shp",
            // passed to the presenter.
            this._presenter.FillLayers(cbxDEM, "dfs2");
            this._presenter.FillLayers(cbxSlopeLayer, "shp");
        }

        #region Store Parameters
        private void SaveAllParams()
        {
            this._SetScope();
        }

        private void _SetScope()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            this._param.overWrite = chkOverwrite.Checked;
            this._param.minimumSlope = Convert.ToDouble(tbxMinSlope.Text, culture);
            double dTemp;
            // Parsing uses the current culture, so in a culture with a comma decimal separator
            // "2,5" becomes 2.5.
            Double.TryParse(tbxMinSlope.Text, NumberStyles.Float, culture, out dTemp);
            this._param.minimumSlope = dTemp;
            this._param.demLayer = cbxDEM.Text;
            this._param.lineLayer = cbxSlopeLayer.Text;
            // Stores the index, not the text: 0 for "Downstream" and 1 for "Upstream", following
            // the item order set in InitializeComponent.
            this._param.direction = cbxDirection.SelectedIndex;
        }
        #endregion

        #region Click Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this._presenter.OnCloseView();
        }

        /// <summary>
        /// Parameters are saved before the presenter check, so the values are read from the
        /// controls even when no presenter is set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.SaveAllParams();

            if (this._presenter != null)
            {
                this._presenter.RunEngine("txtConfigFile.Text", _param, false);
            }
        }
        #endregion //Click Events

        #region Evaluation Events
        /// <summary>
        /// Enables OK only when both layer lists have a selection whose text names an existing
        /// file, a direction is chosen and the minimum slope parses; each check can only clear the
        /// flag, so one failure is enough.
        /// </summary>
        private void _UpdateExecutionButtons()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            double v;
            bool enabled = true;
            if (cbxSlopeLayer.SelectedIndex < 0)
            {
                enabled = false;
            }
            if (!File.Exists(cbxSlopeLayer.Text)) //e.g. it has been removed from symbology panel
            {
                enabled = false;
            }

            if (cbxDirection.SelectedIndex < 0)
            {
                enabled = false;
            }

            if (cbxDEM.SelectedIndex < 0)
            {
                enabled = false;
            }
            if (!File.Exists(cbxDEM.Text)) //e.g. it has been removed from symbology panel
            {
                enabled = false;
            }
            // NumberStyles.Float allows sign, exponent and decimal point but no group separators,
            // so "2" and "1e-3" pass while "1,000" under en-US or an empty box fails.
            if (!Double.TryParse(tbxMinSlope.Text, NumberStyles.Float, culture, out v))
            {
                enabled = false;
            }
            btnOK.Enabled = enabled;
        }

        private void cbxSlopeLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltip shows the full selected item text, which the fixed-width list may cut
            // off.
            this._toolTip.SetToolTip(cbxSlopeLayer, cbxSlopeLayer.SelectedItem.ToString());
            this._UpdateExecutionButtons();
        }

        private void cbxDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._UpdateExecutionButtons();
        }

        private void cbxDEM_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._toolTip.SetToolTip(cbxDEM, cbxDEM.SelectedItem.ToString());
            this._UpdateExecutionButtons();
        }

        private void tbxMinSlope_TextChanged(object sender, EventArgs e)
        {
            this._UpdateExecutionButtons();
        }

        private void cbxDEM_MouseHover(object sender, EventArgs e)
        {
        }
        #endregion //Evaluation Events

        #region InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSlopeUnit = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.chkSelectedOnly = new System.Windows.Forms.CheckBox();
            this.lblMinSlope = new System.Windows.Forms.Label();
            this.cbxDirection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.lblSlopeLayer = new System.Windows.Forms.Label();
            this.cbxSlopeLayer = new System.Windows.Forms.ComboBox();
            this.tbxMinSlope = new System.Windows.Forms.TextBox();
            this.cbxDEM = new System.Windows.Forms.ComboBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblDEM = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSlopeUnit
            // 
            this.lblSlopeUnit.AutoSize = true;
            this.lblSlopeUnit.Location = new System.Drawing.Point(301, 70);
            this.lblSlopeUnit.Name = "lblSlopeUnit";
            this.lblSlopeUnit.Size = new System.Drawing.Size(24, 13);
            this.lblSlopeUnit.TabIndex = 27;
            this.lblSlopeUnit.Text = "[‰]";
            this.lblSlopeUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(443, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(361, 141);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.AutoSize = true;
            this.chkOverwrite.Location = new System.Drawing.Point(12, 122);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(146, 17);
            this.chkOverwrite.TabIndex = 23;
            this.chkOverwrite.Text = "Overwrite existing values.";
            this.chkOverwrite.UseVisualStyleBackColor = true;
            // 
            // chkSelectedOnly
            // 
            this.chkSelectedOnly.AutoSize = true;
            this.chkSelectedOnly.Checked = true;
            this.chkSelectedOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectedOnly.Location = new System.Drawing.Point(12, 147);
            this.chkSelectedOnly.Name = "chkSelectedOnly";
            this.chkSelectedOnly.Size = new System.Drawing.Size(190, 17);
            this.chkSelectedOnly.TabIndex = 22;
            this.chkSelectedOnly.Text = "Apply to selected catchments only.";
            this.chkSelectedOnly.UseVisualStyleBackColor = true;
            this.chkSelectedOnly.Visible = false;
            // 
            // lblMinSlope
            // 
            this.lblMinSlope.AutoSize = true;
            this.lblMinSlope.Location = new System.Drawing.Point(12, 70);
            this.lblMinSlope.Name = "lblMinSlope";
            this.lblMinSlope.Size = new System.Drawing.Size(79, 13);
            this.lblMinSlope.TabIndex = 21;
            this.lblMinSlope.Text = "Minimum slope:";
            // 
            // cbxDirection
            // 
            this.cbxDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDirection.FormattingEnabled = true;
            this.cbxDirection.Items.AddRange(new object[] {
            "Downstream",
            "Upstream"});
            this.cbxDirection.Location = new System.Drawing.Point(186, 39);
            this.cbxDirection.Name = "cbxDirection";
            this.cbxDirection.Size = new System.Drawing.Size(333, 21);
            this.cbxDirection.TabIndex = 20;
            this.cbxDirection.SelectedIndexChanged += new System.EventHandler(this.cbxDirection_SelectedIndexChanged);
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(12, 42);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(139, 13);
            this.lblDirection.TabIndex = 19;
            this.lblDirection.Text = "Slope line direction towards:";
            // 
            // lblSlopeLayer
            // 
            this.lblSlopeLayer.AutoSize = true;
            this.lblSlopeLayer.Location = new System.Drawing.Point(12, 14);
            this.lblSlopeLayer.Name = "lblSlopeLayer";
            this.lblSlopeLayer.Size = new System.Drawing.Size(81, 13);
            this.lblSlopeLayer.TabIndex = 18;
            this.lblSlopeLayer.Text = "Slope line layer:";
            // 
            // cbxSlopeLayer
            // 
            this.cbxSlopeLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSlopeLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSlopeLayer.FormattingEnabled = true;
            this.cbxSlopeLayer.Location = new System.Drawing.Point(186, 11);
            this.cbxSlopeLayer.Name = "cbxSlopeLayer";
            this.cbxSlopeLayer.Size = new System.Drawing.Size(333, 21);
            this.cbxSlopeLayer.TabIndex = 28;
            this.cbxSlopeLayer.SelectedIndexChanged += new System.EventHandler(this.cbxSlopeLayer_SelectedIndexChanged);
            // 
            // tbxMinSlope
            // 
            this.tbxMinSlope.Location = new System.Drawing.Point(185, 67);
            this.tbxMinSlope.Name = "tbxMinSlope";
            this.tbxMinSlope.Size = new System.Drawing.Size(110, 20);
            this.tbxMinSlope.TabIndex = 29;
            this.tbxMinSlope.Text = "2";
            this.tbxMinSlope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxMinSlope.TextChanged += new System.EventHandler(this.tbxMinSlope_TextChanged);
            // 
            // cbxDEM
            // 
            this.cbxDEM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDEM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDEM.FormattingEnabled = true;
            this.cbxDEM.Location = new System.Drawing.Point(186, 94);
            this.cbxDEM.Name = "cbxDEM";
            this.cbxDEM.Size = new System.Drawing.Size(333, 21);
            this.cbxDEM.TabIndex = 30;
            this.cbxDEM.SelectedIndexChanged += new System.EventHandler(this.cbxDEM_SelectedIndexChanged);
            this.cbxDEM.MouseHover += new System.EventHandler(this.cbxDEM_MouseHover);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 182);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(539, 28);
            this.progressBar.TabIndex = 126;
            this.progressBar.Visible = false;
            // 
            // lblDEM
            // 
            this.lblDEM.AutoSize = true;
            this.lblDEM.Location = new System.Drawing.Point(12, 98);
            this.lblDEM.Name = "lblDEM";
            this.lblDEM.Size = new System.Drawing.Size(34, 13);
            this.lblDEM.TabIndex = 26;
            this.lblDEM.Text = "DEM:";
            // 
            // SlopeAndLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cbxDEM);
            this.Controls.Add(this.tbxMinSlope);
            this.Controls.Add(this.cbxSlopeLayer);
            this.Controls.Add(this.lblSlopeUnit);
            this.Controls.Add(this.lblDEM);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkOverwrite);
            this.Controls.Add(this.chkSelectedOnly);
            this.Controls.Add(this.lblMinSlope);
            this.Controls.Add(this.cbxDirection);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.lblSlopeLayer);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 100);
            this.Name = "SlopeAndLengthForm";
            this.Size = new System.Drawing.Size(539, 210);
            this.Load += new System.EventHandler(this.SlopeAndLengthTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion //InitializeComponent
        #endregion

    }
}
