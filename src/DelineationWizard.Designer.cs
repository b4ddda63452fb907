namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    partial class DelineationWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioLineLayer = new System.Windows.Forms.RadioButton();
            this.radioPointLayer = new System.Windows.Forms.RadioButton();
            this.radioRasterLayer = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSaveConfigFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnConfigFile = new System.Windows.Forms.Button();
            this.txtConfigFile = new System.Windows.Forms.TextBox();
            this.btnDigitize = new System.Windows.Forms.Button();
            this.comboBoxPolygons = new System.Windows.Forms.ComboBox();
            this.radioButton_d4_digitize = new System.Windows.Forms.RadioButton();
            this.radioButton_d4_selectExist = new System.Windows.Forms.RadioButton();
            this.radioButton_d4_complete = new System.Windows.Forms.RadioButton();
            this.comboBoxPointLayer = new System.Windows.Forms.ComboBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.GbType = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.comboBoxRasterLayer = new System.Windows.Forms.ComboBox();
            this.comboBoxLineLayer = new System.Windows.Forms.ComboBox();
            this.groupBoxArea = new System.Windows.Forms.GroupBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.gbResult = new System.Windows.Forms.GroupBox();
            this.GbType.SuspendLayout();
            this.groupBoxArea.SuspendLayout();
            this.gbResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioLineLayer
            // 
            this.radioLineLayer.Location = new System.Drawing.Point(19, 38);
            this.radioLineLayer.Name = "radioLineLayer";
            this.radioLineLayer.Size = new System.Drawing.Size(249, 24);
            this.radioLineLayer.TabIndex = 3;
            this.radioLineLayer.Text = "Generate Catchment on basis of line layer";
            this.radioLineLayer.CheckedChanged += new System.EventHandler(this.radioLineLayer_CheckedChanged);
            // 
            // radioPointLayer
            // 
            this.radioPointLayer.Checked = true;
            this.radioPointLayer.Location = new System.Drawing.Point(19, 13);
            this.radioPointLayer.Name = "radioPointLayer";
            this.radioPointLayer.Size = new System.Drawing.Size(237, 24);
            this.radioPointLayer.TabIndex = 2;
            this.radioPointLayer.TabStop = true;
            this.radioPointLayer.Text = "Generate Catchment on basis of point layer";
            this.radioPointLayer.CheckedChanged += new System.EventHandler(this.radioPointLayer_CheckedChanged);
            // 
            // radioRasterLayer
            // 
            this.radioRasterLayer.Location = new System.Drawing.Point(19, 63);
            this.radioRasterLayer.Name = "radioRasterLayer";
            this.radioRasterLayer.Size = new System.Drawing.Size(289, 24);
            this.radioRasterLayer.TabIndex = 1;
            this.radioRasterLayer.Text = "Generate Catchment on basis of DEM and Nodes";
            this.radioRasterLayer.CheckedChanged += new System.EventHandler(this.radioRasterLayer_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(385, 380);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(66, 23);
            this.btnReset.TabIndex = 77;
            this.btnReset.Text = "ResetMap";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSaveConfigFile
            // 
            this.btnSaveConfigFile.Location = new System.Drawing.Point(118, 380);
            this.btnSaveConfigFile.Name = "btnSaveConfigFile";
            this.btnSaveConfigFile.Size = new System.Drawing.Size(66, 23);
            this.btnSaveConfigFile.TabIndex = 76;
            this.btnSaveConfigFile.Text = "Save ...";
            this.btnSaveConfigFile.UseVisualStyleBackColor = true;
            this.btnSaveConfigFile.Click += new System.EventHandler(this.btnSaveConfigFile_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 349);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 75;
            this.label2.Text = "Configuration file:";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(207, 380);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(66, 23);
            this.btnPreview.TabIndex = 74;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnRun
            // 
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.Location = new System.Drawing.Point(296, 380);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(66, 23);
            this.btnRun.TabIndex = 73;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnConfigFile
            // 
            this.btnConfigFile.Location = new System.Drawing.Point(29, 380);
            this.btnConfigFile.Name = "btnConfigFile";
            this.btnConfigFile.Size = new System.Drawing.Size(66, 23);
            this.btnConfigFile.TabIndex = 72;
            this.btnConfigFile.Text = "Open ...";
            this.btnConfigFile.UseVisualStyleBackColor = true;
            this.btnConfigFile.Click += new System.EventHandler(this.btnConfigFile_Click);
            // 
            // txtConfigFile
            // 
            this.txtConfigFile.Location = new System.Drawing.Point(118, 346);
            this.txtConfigFile.Name = "txtConfigFile";
            this.txtConfigFile.Size = new System.Drawing.Size(333, 20);
            this.txtConfigFile.TabIndex = 71;
            this.txtConfigFile.TextChanged += new System.EventHandler(this.txtConfigFile_TextChanged);
            // 
            // btnDigitize
            // 
            this.btnDigitize.Enabled = false;
            this.btnDigitize.Location = new System.Drawing.Point(373, 98);
            this.btnDigitize.Name = "btnDigitize";
            this.btnDigitize.Size = new System.Drawing.Size(68, 23);
            this.btnDigitize.TabIndex = 103;
            this.btnDigitize.Text = "Digitize";
            this.btnDigitize.UseVisualStyleBackColor = true;
            this.btnDigitize.Click += new System.EventHandler(this.btnDigitize_Click);
            // 
            // comboBoxPolygons
            // 
            this.comboBoxPolygons.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.comboBoxPolygons.CausesValidation = false;
            this.comboBoxPolygons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPolygons.Enabled = false;
            this.comboBoxPolygons.Location = new System.Drawing.Point(19, 70);
            this.comboBoxPolygons.Name = "comboBoxPolygons";
            this.comboBoxPolygons.Size = new System.Drawing.Size(420, 21);
            this.comboBoxPolygons.TabIndex = 102;
            this.comboBoxPolygons.SelectedIndexChanged += new System.EventHandler(this.comboBoxPolygons_SelectedIndexChanged);
            // 
            // radioButton_d4_digitize
            // 
            this.radioButton_d4_digitize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_d4_digitize.Location = new System.Drawing.Point(19, 98);
            this.radioButton_d4_digitize.Name = "radioButton_d4_digitize";
            this.radioButton_d4_digitize.Size = new System.Drawing.Size(289, 24);
            this.radioButton_d4_digitize.TabIndex = 101;
            this.radioButton_d4_digitize.Text = "Network inside a polygon - manually digitize polygon";
            this.radioButton_d4_digitize.CheckedChanged += new System.EventHandler(this.radioButton_d4_digitize_CheckedChanged);
            // 
            // radioButton_d4_selectExist
            // 
            this.radioButton_d4_selectExist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_d4_selectExist.Location = new System.Drawing.Point(19, 44);
            this.radioButton_d4_selectExist.Name = "radioButton_d4_selectExist";
            this.radioButton_d4_selectExist.Size = new System.Drawing.Size(360, 24);
            this.radioButton_d4_selectExist.TabIndex = 100;
            this.radioButton_d4_selectExist.Text = "Network inside polygon - select existing polygon in map";
            this.radioButton_d4_selectExist.CheckedChanged += new System.EventHandler(this.radioButton_d4_selectExist_CheckedChanged);
            // 
            // radioButton_d4_complete
            // 
            this.radioButton_d4_complete.Checked = true;
            this.radioButton_d4_complete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_d4_complete.Location = new System.Drawing.Point(19, 19);
            this.radioButton_d4_complete.Name = "radioButton_d4_complete";
            this.radioButton_d4_complete.Size = new System.Drawing.Size(352, 24);
            this.radioButton_d4_complete.TabIndex = 99;
            this.radioButton_d4_complete.TabStop = true;
            this.radioButton_d4_complete.Text = "Complete Model Network";
            this.radioButton_d4_complete.CheckedChanged += new System.EventHandler(this.radioButton_d4_complete_CheckedChanged);
            // 
            // comboBoxPointLayer
            // 
            this.comboBoxPointLayer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.comboBoxPointLayer.CausesValidation = false;
            this.comboBoxPointLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPointLayer.Items.AddRange(new object[] {
            "Nodes",
            "Load Points",
            "Stations"});
            this.comboBoxPointLayer.Location = new System.Drawing.Point(19, 91);
            this.comboBoxPointLayer.Name = "comboBoxPointLayer";
            this.comboBoxPointLayer.Size = new System.Drawing.Size(420, 21);
            this.comboBoxPointLayer.TabIndex = 104;
            this.comboBoxPointLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxPointLayer_SelectedIndexChanged);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(-1, 414);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(506, 25);
            this.progressBar.TabIndex = 105;
            this.progressBar.Visible = false;
            // 
            // GbType
            // 
            this.GbType.Controls.Add(this.radioButton1);
            this.GbType.Controls.Add(this.radioLineLayer);
            this.GbType.Controls.Add(this.radioRasterLayer);
            this.GbType.Controls.Add(this.radioPointLayer);
            this.GbType.Controls.Add(this.comboBoxPointLayer);
            this.GbType.Controls.Add(this.comboBoxRasterLayer);
            this.GbType.Controls.Add(this.comboBoxLineLayer);
            this.GbType.Location = new System.Drawing.Point(12, 12);
            this.GbType.Name = "GbType";
            this.GbType.Size = new System.Drawing.Size(460, 129);
            this.GbType.TabIndex = 106;
            this.GbType.TabStop = false;
            this.GbType.Text = "Type of delineation";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(19, 154);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(352, 24);
            this.radioButton1.TabIndex = 99;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Complete Model Network";
            // 
            // comboBoxRasterLayer
            // 
            this.comboBoxRasterLayer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.comboBoxRasterLayer.CausesValidation = false;
            this.comboBoxRasterLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRasterLayer.Items.AddRange(new object[] {
            "Links",
            "Weirs",
            "Pumps",
            "Orifices",
            "Valves"});
            this.comboBoxRasterLayer.Location = new System.Drawing.Point(19, 91);
            this.comboBoxRasterLayer.Name = "comboBoxRasterLayer";
            this.comboBoxRasterLayer.Size = new System.Drawing.Size(343, 21);
            this.comboBoxRasterLayer.TabIndex = 110;
            this.comboBoxRasterLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxRasterLayer_SelectedIndexChanged);
            // 
            // comboBoxLineLayer
            // 
            this.comboBoxLineLayer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.comboBoxLineLayer.CausesValidation = false;
            this.comboBoxLineLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineLayer.Items.AddRange(new object[] {
            "Links",
            "Weirs",
            "Pumps",
            "Orifices",
            "Valves"});
            this.comboBoxLineLayer.Location = new System.Drawing.Point(19, 91);
            this.comboBoxLineLayer.Name = "comboBoxLineLayer";
            this.comboBoxLineLayer.Size = new System.Drawing.Size(343, 21);
            this.comboBoxLineLayer.TabIndex = 105;
            this.comboBoxLineLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineLayer_SelectedIndexChanged);
            // 
            // groupBoxArea
            // 
            this.groupBoxArea.Controls.Add(this.labelWarning);
            this.groupBoxArea.Controls.Add(this.btnDigitize);
            this.groupBoxArea.Controls.Add(this.radioButton_d4_complete);
            this.groupBoxArea.Controls.Add(this.radioButton_d4_selectExist);
            this.groupBoxArea.Controls.Add(this.radioButton_d4_digitize);
            this.groupBoxArea.Controls.Add(this.groupBox1);
            this.groupBoxArea.Controls.Add(this.comboBoxPolygons);
            this.groupBoxArea.Location = new System.Drawing.Point(12, 147);
            this.groupBoxArea.Name = "groupBoxArea";
            this.groupBoxArea.Size = new System.Drawing.Size(460, 129);
            this.groupBoxArea.TabIndex = 107;
            this.groupBoxArea.TabStop = false;
            this.groupBoxArea.Text = "Area of interest";
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(309, 51);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(132, 15);
            this.labelWarning.TabIndex = 110;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 61);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // tbResult
            // 
            this.tbResult.Location = new System.Drawing.Point(12, 19);
            this.tbResult.Name = "tbResult";
            this.tbResult.Size = new System.Drawing.Size(422, 20);
            this.tbResult.TabIndex = 108;
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.tbResult);
            this.gbResult.Location = new System.Drawing.Point(17, 284);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new System.Drawing.Size(460, 55);
            this.gbResult.TabIndex = 109;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "Output";
            // 
            // DelineationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSaveConfigFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnConfigFile);
            this.Controls.Add(this.txtConfigFile);
            this.Controls.Add(this.GbType);
            this.Controls.Add(this.groupBoxArea);
            this.Controls.Add(this.gbResult);
            this.Name = "DelineationWizard";
            this.Size = new System.Drawing.Size(491, 438);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Enter += new System.EventHandler(this.DelineationWizard_Enter);
            this.Leave += new System.EventHandler(this.DelineationWizard_Leave);
            this.GbType.ResumeLayout(false);
            this.groupBoxArea.ResumeLayout(false);
            this.gbResult.ResumeLayout(false);
            this.gbResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.RadioButton radioLineLayer;
        private System.Windows.Forms.RadioButton radioPointLayer;
        private System.Windows.Forms.RadioButton radioRasterLayer;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSaveConfigFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnConfigFile;
        private System.Windows.Forms.TextBox txtConfigFile;
        private System.Windows.Forms.Button btnDigitize;
        private System.Windows.Forms.ComboBox comboBoxPolygons;
        private System.Windows.Forms.RadioButton radioButton_d4_digitize;
        private System.Windows.Forms.RadioButton radioButton_d4_selectExist;
        private System.Windows.Forms.RadioButton radioButton_d4_complete;
        private System.Windows.Forms.ComboBox comboBoxPointLayer;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox GbType;
        private System.Windows.Forms.GroupBox groupBoxArea;
        private System.Windows.Forms.ComboBox comboBoxLineLayer;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbResult;
        private System.Windows.Forms.ComboBox comboBoxRasterLayer;
        private System.Windows.Forms.Label labelWarning;
    }
}
