namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    partial class ProcessingWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPage = new System.Windows.Forms.Label();
            this.gbLayers = new System.Windows.Forms.GroupBox();
            this.listBoxLayers = new System.Windows.Forms.ListBox();
            this.btnAddLayer = new System.Windows.Forms.Button();
            this.btnRemoveLayer = new System.Windows.Forms.Button();
            this.listBoxChosenLayers = new System.Windows.Forms.ListBox();
            this.dataGridViewLayers = new System.Windows.Forms.DataGridView();
            this.gbComponents = new System.Windows.Forms.GroupBox();
            this.listBoxComponents = new System.Windows.Forms.ListBox();
            this.btnAddComponent = new System.Windows.Forms.Button();
            this.btnRemoveComponent = new System.Windows.Forms.Button();
            this.listBoxChosenComponents = new System.Windows.Forms.ListBox();
            this.dataGridViewAD = new System.Windows.Forms.DataGridView();
            this.gbImperviousness = new System.Windows.Forms.GroupBox();
            this.chkImperviousness = new System.Windows.Forms.CheckBox();
            this.chkFixedValue = new System.Windows.Forms.CheckBox();
            this.txtFixedValue = new System.Windows.Forms.TextBox();
            this.gbHydrology = new System.Windows.Forms.GroupBox();
            this.chkHydrology = new System.Windows.Forms.CheckBox();
            this.labelMeanVelocity = new System.Windows.Forms.Label();
            this.txtMeanVelocity = new System.Windows.Forms.TextBox();
            this.labelReductionFactor = new System.Windows.Forms.Label();
            this.txtReductionFactor = new System.Windows.Forms.TextBox();
            this.labelInitialLoss = new System.Windows.Forms.Label();
            this.txtInitialLoss = new System.Windows.Forms.TextBox();
            this.chkFixedCurve = new System.Windows.Forms.CheckBox();
            this.cbTACurve = new System.Windows.Forms.ComboBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.gbLayers.SuspendLayout();
            this.gbComponents.SuspendLayout();
            this.gbImperviousness.SuspendLayout();
            this.gbHydrology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAD)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPage
            // 
            this.labelPage.Location = new System.Drawing.Point(12, 9);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(300, 17);
            this.labelPage.TabIndex = 0;
            this.labelPage.Text = "Page Setup";
            // 
            // gbLayers
            // 
            this.gbLayers.Controls.Add(this.listBoxLayers);
            this.gbLayers.Controls.Add(this.btnAddLayer);
            this.gbLayers.Controls.Add(this.btnRemoveLayer);
            this.gbLayers.Controls.Add(this.listBoxChosenLayers);
            this.gbLayers.Controls.Add(this.dataGridViewLayers);
            this.gbLayers.Location = new System.Drawing.Point(12, 30);
            this.gbLayers.Name = "gbLayers";
            this.gbLayers.Size = new System.Drawing.Size(320, 200);
            this.gbLayers.TabIndex = 1;
            this.gbLayers.TabStop = false;
            this.gbLayers.Text = "Land use layers";
            // 
            // listBoxLayers
            // 
            this.listBoxLayers.FormattingEnabled = true;
            this.listBoxLayers.Location = new System.Drawing.Point(10, 20);
            this.listBoxLayers.Name = "listBoxLayers";
            this.listBoxLayers.Size = new System.Drawing.Size(125, 82);
            this.listBoxLayers.TabIndex = 0;
            // 
            // btnAddLayer
            // 
            this.btnAddLayer.Location = new System.Drawing.Point(143, 30);
            this.btnAddLayer.Name = "btnAddLayer";
            this.btnAddLayer.Size = new System.Drawing.Size(34, 23);
            this.btnAddLayer.TabIndex = 1;
            this.btnAddLayer.Text = ">";
            this.btnAddLayer.UseVisualStyleBackColor = true;
            this.btnAddLayer.Click += new System.EventHandler(this.btnAddLayer_Click);
            // 
            // btnRemoveLayer
            // 
            this.btnRemoveLayer.Location = new System.Drawing.Point(143, 62);
            this.btnRemoveLayer.Name = "btnRemoveLayer";
            this.btnRemoveLayer.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveLayer.TabIndex = 2;
            this.btnRemoveLayer.Text = "<";
            this.btnRemoveLayer.UseVisualStyleBackColor = true;
            this.btnRemoveLayer.Click += new System.EventHandler(this.btnRemoveLayer_Click);
            // 
            // listBoxChosenLayers
            // 
            this.listBoxChosenLayers.FormattingEnabled = true;
            this.listBoxChosenLayers.Location = new System.Drawing.Point(185, 20);
            this.listBoxChosenLayers.Name = "listBoxChosenLayers";
            this.listBoxChosenLayers.Size = new System.Drawing.Size(125, 82);
            this.listBoxChosenLayers.TabIndex = 3;
            // 
            // dataGridViewLayers
            // 
            this.dataGridViewLayers.AllowUserToAddRows = false;
            this.dataGridViewLayers.AllowUserToDeleteRows = false;
            this.dataGridViewLayers.Location = new System.Drawing.Point(10, 108);
            this.dataGridViewLayers.Name = "dataGridViewLayers";
            this.dataGridViewLayers.Size = new System.Drawing.Size(300, 84);
            this.dataGridViewLayers.TabIndex = 4;
            // 
            // gbComponents
            // 
            this.gbComponents.Controls.Add(this.listBoxComponents);
            this.gbComponents.Controls.Add(this.btnAddComponent);
            this.gbComponents.Controls.Add(this.btnRemoveComponent);
            this.gbComponents.Controls.Add(this.listBoxChosenComponents);
            this.gbComponents.Controls.Add(this.dataGridViewAD);
            this.gbComponents.Location = new System.Drawing.Point(344, 30);
            this.gbComponents.Name = "gbComponents";
            this.gbComponents.Size = new System.Drawing.Size(320, 200);
            this.gbComponents.TabIndex = 2;
            this.gbComponents.TabStop = false;
            this.gbComponents.Text = "Components";
            // 
            // listBoxComponents
            // 
            this.listBoxComponents.FormattingEnabled = true;
            this.listBoxComponents.Location = new System.Drawing.Point(10, 20);
            this.listBoxComponents.Name = "listBoxComponents";
            this.listBoxComponents.Size = new System.Drawing.Size(125, 82);
            this.listBoxComponents.TabIndex = 0;
            // 
            // btnAddComponent
            // 
            this.btnAddComponent.Location = new System.Drawing.Point(143, 30);
            this.btnAddComponent.Name = "btnAddComponent";
            this.btnAddComponent.Size = new System.Drawing.Size(34, 23);
            this.btnAddComponent.TabIndex = 1;
            this.btnAddComponent.Text = ">";
            this.btnAddComponent.UseVisualStyleBackColor = true;
            this.btnAddComponent.Click += new System.EventHandler(this.btnAddComponent_Click);
            // 
            // btnRemoveComponent
            // 
            this.btnRemoveComponent.Location = new System.Drawing.Point(143, 62);
            this.btnRemoveComponent.Name = "btnRemoveComponent";
            this.btnRemoveComponent.Size = new System.Drawing.Size(34, 23);
            this.btnRemoveComponent.TabIndex = 2;
            this.btnRemoveComponent.Text = "<";
            this.btnRemoveComponent.UseVisualStyleBackColor = true;
            this.btnRemoveComponent.Click += new System.EventHandler(this.btnRemoveComponent_Click);
            // 
            // listBoxChosenComponents
            // 
            this.listBoxChosenComponents.FormattingEnabled = true;
            this.listBoxChosenComponents.Location = new System.Drawing.Point(185, 20);
            this.listBoxChosenComponents.Name = "listBoxChosenComponents";
            this.listBoxChosenComponents.Size = new System.Drawing.Size(125, 82);
            this.listBoxChosenComponents.TabIndex = 3;
            // 
            // dataGridViewAD
            // 
            this.dataGridViewAD.AllowUserToAddRows = false;
            this.dataGridViewAD.AllowUserToDeleteRows = false;
            this.dataGridViewAD.Location = new System.Drawing.Point(10, 108);
            this.dataGridViewAD.Name = "dataGridViewAD";
            this.dataGridViewAD.Size = new System.Drawing.Size(300, 84);
            this.dataGridViewAD.TabIndex = 4;
            // 
            // gbImperviousness
            // 
            this.gbImperviousness.Controls.Add(this.chkImperviousness);
            this.gbImperviousness.Controls.Add(this.chkFixedValue);
            this.gbImperviousness.Controls.Add(this.txtFixedValue);
            this.gbImperviousness.Location = new System.Drawing.Point(12, 238);
            this.gbImperviousness.Name = "gbImperviousness";
            this.gbImperviousness.Size = new System.Drawing.Size(320, 80);
            this.gbImperviousness.TabIndex = 3;
            this.gbImperviousness.TabStop = false;
            this.gbImperviousness.Text = "Imperviousness";
            // 
            // chkImperviousness
            // 
            this.chkImperviousness.AutoSize = true;
            this.chkImperviousness.Location = new System.Drawing.Point(10, 20);
            this.chkImperviousness.Name = "chkImperviousness";
            this.chkImperviousness.Size = new System.Drawing.Size(140, 17);
            this.chkImperviousness.TabIndex = 0;
            this.chkImperviousness.Text = "Include imperviousness";
            this.chkImperviousness.UseVisualStyleBackColor = true;
            this.chkImperviousness.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // chkFixedValue
            // 
            this.chkFixedValue.AutoSize = true;
            this.chkFixedValue.Location = new System.Drawing.Point(30, 47);
            this.chkFixedValue.Name = "chkFixedValue";
            this.chkFixedValue.Size = new System.Drawing.Size(80, 17);
            this.chkFixedValue.TabIndex = 1;
            this.chkFixedValue.Text = "Fixed value";
            this.chkFixedValue.UseVisualStyleBackColor = true;
            this.chkFixedValue.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtFixedValue
            // 
            this.txtFixedValue.Location = new System.Drawing.Point(185, 45);
            this.txtFixedValue.Name = "txtFixedValue";
            this.txtFixedValue.Size = new System.Drawing.Size(80, 20);
            this.txtFixedValue.TabIndex = 2;
            this.txtFixedValue.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // gbHydrology
            // 
            this.gbHydrology.Controls.Add(this.chkHydrology);
            this.gbHydrology.Controls.Add(this.labelMeanVelocity);
            this.gbHydrology.Controls.Add(this.txtMeanVelocity);
            this.gbHydrology.Controls.Add(this.labelReductionFactor);
            this.gbHydrology.Controls.Add(this.txtReductionFactor);
            this.gbHydrology.Controls.Add(this.labelInitialLoss);
            this.gbHydrology.Controls.Add(this.txtInitialLoss);
            this.gbHydrology.Controls.Add(this.chkFixedCurve);
            this.gbHydrology.Controls.Add(this.cbTACurve);
            this.gbHydrology.Location = new System.Drawing.Point(344, 238);
            this.gbHydrology.Name = "gbHydrology";
            this.gbHydrology.Size = new System.Drawing.Size(320, 150);
            this.gbHydrology.TabIndex = 4;
            this.gbHydrology.TabStop = false;
            this.gbHydrology.Text = "Hydrology";
            // 
            // chkHydrology
            // 
            this.chkHydrology.AutoSize = true;
            this.chkHydrology.Location = new System.Drawing.Point(10, 20);
            this.chkHydrology.Name = "chkHydrology";
            this.chkHydrology.Size = new System.Drawing.Size(110, 17);
            this.chkHydrology.TabIndex = 0;
            this.chkHydrology.Text = "Include hydrology";
            this.chkHydrology.UseVisualStyleBackColor = true;
            this.chkHydrology.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // labelMeanVelocity
            // 
            this.labelMeanVelocity.AutoSize = true;
            this.labelMeanVelocity.Location = new System.Drawing.Point(27, 46);
            this.labelMeanVelocity.Name = "labelMeanVelocity";
            this.labelMeanVelocity.Size = new System.Drawing.Size(75, 13);
            this.labelMeanVelocity.TabIndex = 1;
            this.labelMeanVelocity.Text = "Mean velocity";
            // 
            // txtMeanVelocity
            // 
            this.txtMeanVelocity.Location = new System.Drawing.Point(185, 43);
            this.txtMeanVelocity.Name = "txtMeanVelocity";
            this.txtMeanVelocity.Size = new System.Drawing.Size(80, 20);
            this.txtMeanVelocity.TabIndex = 2;
            this.txtMeanVelocity.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // labelReductionFactor
            // 
            this.labelReductionFactor.AutoSize = true;
            this.labelReductionFactor.Location = new System.Drawing.Point(27, 72);
            this.labelReductionFactor.Name = "labelReductionFactor";
            this.labelReductionFactor.Size = new System.Drawing.Size(87, 13);
            this.labelReductionFactor.TabIndex = 3;
            this.labelReductionFactor.Text = "Reduction factor";
            // 
            // txtReductionFactor
            // 
            this.txtReductionFactor.Location = new System.Drawing.Point(185, 69);
            this.txtReductionFactor.Name = "txtReductionFactor";
            this.txtReductionFactor.Size = new System.Drawing.Size(80, 20);
            this.txtReductionFactor.TabIndex = 4;
            this.txtReductionFactor.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // labelInitialLoss
            // 
            this.labelInitialLoss.AutoSize = true;
            this.labelInitialLoss.Location = new System.Drawing.Point(27, 98);
            this.labelInitialLoss.Name = "labelInitialLoss";
            this.labelInitialLoss.Size = new System.Drawing.Size(57, 13);
            this.labelInitialLoss.TabIndex = 5;
            this.labelInitialLoss.Text = "Initial loss";
            // 
            // txtInitialLoss
            // 
            this.txtInitialLoss.Location = new System.Drawing.Point(185, 95);
            this.txtInitialLoss.Name = "txtInitialLoss";
            this.txtInitialLoss.Size = new System.Drawing.Size(80, 20);
            this.txtInitialLoss.TabIndex = 6;
            this.txtInitialLoss.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // chkFixedCurve
            // 
            this.chkFixedCurve.AutoSize = true;
            this.chkFixedCurve.Location = new System.Drawing.Point(30, 123);
            this.chkFixedCurve.Name = "chkFixedCurve";
            this.chkFixedCurve.Size = new System.Drawing.Size(80, 17);
            this.chkFixedCurve.TabIndex = 7;
            this.chkFixedCurve.Text = "Fixed curve";
            this.chkFixedCurve.UseVisualStyleBackColor = true;
            this.chkFixedCurve.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // cbTACurve
            // 
            this.cbTACurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTACurve.FormattingEnabled = true;
            this.cbTACurve.Location = new System.Drawing.Point(185, 120);
            this.cbTACurve.Name = "cbTACurve";
            this.cbTACurve.Size = new System.Drawing.Size(125, 21);
            this.cbTACurve.TabIndex = 8;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(12, 360);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(66, 23);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 408);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(680, 24);
            this.progressBar.TabIndex = 6;
            this.progressBar.Visible = false;
            // 
            // ProcessingWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.gbLayers);
            this.Controls.Add(this.gbComponents);
            this.Controls.Add(this.gbImperviousness);
            this.Controls.Add(this.gbHydrology);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.progressBar);
            this.Name = "ProcessingWizard";
            this.Size = new System.Drawing.Size(680, 432);
            this.Load += new System.EventHandler(this.ProcessingWizard_Load);
            this.gbLayers.ResumeLayout(false);
            this.gbComponents.ResumeLayout(false);
            this.gbImperviousness.ResumeLayout(false);
            this.gbImperviousness.PerformLayout();
            this.gbHydrology.ResumeLayout(false);
            this.gbHydrology.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.GroupBox gbLayers;
        private System.Windows.Forms.ListBox listBoxLayers;
        private System.Windows.Forms.Button btnAddLayer;
        private System.Windows.Forms.Button btnRemoveLayer;
        private System.Windows.Forms.ListBox listBoxChosenLayers;
        private System.Windows.Forms.DataGridView dataGridViewLayers;
        private System.Windows.Forms.GroupBox gbComponents;
        private System.Windows.Forms.ListBox listBoxComponents;
        private System.Windows.Forms.Button btnAddComponent;
        private System.Windows.Forms.Button btnRemoveComponent;
        private System.Windows.Forms.ListBox listBoxChosenComponents;
        private System.Windows.Forms.DataGridView dataGridViewAD;
        private System.Windows.Forms.GroupBox gbImperviousness;
        private System.Windows.Forms.CheckBox chkImperviousness;
        private System.Windows.Forms.CheckBox chkFixedValue;
        private System.Windows.Forms.TextBox txtFixedValue;
        private System.Windows.Forms.GroupBox gbHydrology;
        private System.Windows.Forms.CheckBox chkHydrology;
        private System.Windows.Forms.Label labelMeanVelocity;
        private System.Windows.Forms.TextBox txtMeanVelocity;
        private System.Windows.Forms.Label labelReductionFactor;
        private System.Windows.Forms.TextBox txtReductionFactor;
        private System.Windows.Forms.Label labelInitialLoss;
        private System.Windows.Forms.TextBox txtInitialLoss;
        private System.Windows.Forms.CheckBox chkFixedCurve;
        private System.Windows.Forms.ComboBox cbTACurve;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
