namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{
    partial class ConnectionWizard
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
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnConfigFile = new System.Windows.Forms.Button();
            this.btnSaveConfigFile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdToNNodeWithinCatchment = new System.Windows.Forms.RadioButton();
            this.nudMaxDiam = new System.Windows.Forms.NumericUpDown();
            this.nudMaxDist = new System.Windows.Forms.NumericUpDown();
            this.cbPipePara = new System.Windows.Forms.ComboBox();
            this.cbCondition = new System.Windows.Forms.ComboBox();
            this.cbItemParam = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.chbOnlyToPipe = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rdToNPipe = new System.Windows.Forms.RadioButton();
            this.rdToNodeByPI = new System.Windows.Forms.RadioButton();
            this.rdToNodeByNP = new System.Windows.Forms.RadioButton();
            this.rdToNNode = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConfigFile = new System.Windows.Forms.TextBox();
            this.cbItemType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cbNetworkType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDiam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDist)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Location = new System.Drawing.Point(379, 390);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(66, 23);
            this.btnReset.TabIndex = 117;
            this.btnReset.Text = "ResetMap";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(396, 390);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(66, 23);
            this.btnPreview.TabIndex = 115;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnRun
            // 
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.Location = new System.Drawing.Point(28, 403);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(66, 23);
            this.btnRun.TabIndex = 114;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnConfigFile
            // 
            this.btnConfigFile.Location = new System.Drawing.Point(109, 403);
            this.btnConfigFile.Name = "btnConfigFile";
            this.btnConfigFile.Size = new System.Drawing.Size(66, 23);
            this.btnConfigFile.TabIndex = 113;
            this.btnConfigFile.Text = "Open ...";
            this.btnConfigFile.UseVisualStyleBackColor = true;
            this.btnConfigFile.Click += new System.EventHandler(this.btnConfigFile_Click);
            // 
            // btnSaveConfigFile
            // 
            this.btnSaveConfigFile.Location = new System.Drawing.Point(194, 403);
            this.btnSaveConfigFile.Name = "btnSaveConfigFile";
            this.btnSaveConfigFile.Size = new System.Drawing.Size(66, 23);
            this.btnSaveConfigFile.TabIndex = 116;
            this.btnSaveConfigFile.Text = "Save ...";
            this.btnSaveConfigFile.UseVisualStyleBackColor = true;
            this.btnSaveConfigFile.Click += new System.EventHandler(this.btnSaveConfigFile_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdToNNodeWithinCatchment);
            this.groupBox3.Controls.Add(this.nudMaxDiam);
            this.groupBox3.Controls.Add(this.nudMaxDist);
            this.groupBox3.Controls.Add(this.cbPipePara);
            this.groupBox3.Controls.Add(this.cbCondition);
            this.groupBox3.Controls.Add(this.cbItemParam);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.chbOnlyToPipe);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.rdToNPipe);
            this.groupBox3.Controls.Add(this.rdToNodeByPI);
            this.groupBox3.Controls.Add(this.rdToNodeByNP);
            this.groupBox3.Controls.Add(this.rdToNNode);
            this.groupBox3.Location = new System.Drawing.Point(28, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(404, 278);
            this.groupBox3.TabIndex = 118;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select Connection Method";
            // 
            // rdToNNodeWithinCatchment
            // 
            this.rdToNNodeWithinCatchment.AutoSize = true;
            this.rdToNNodeWithinCatchment.Enabled = false;
            this.rdToNNodeWithinCatchment.Location = new System.Drawing.Point(17, 63);
            this.rdToNNodeWithinCatchment.Name = "rdToNNodeWithinCatchment";
            this.rdToNNodeWithinCatchment.Size = new System.Drawing.Size(222, 17);
            this.rdToNNodeWithinCatchment.TabIndex = 1;
            this.rdToNNodeWithinCatchment.Text = "Connect only within containing catchment";
            this.rdToNNodeWithinCatchment.UseVisualStyleBackColor = true;
            this.rdToNNodeWithinCatchment.CheckedChanged += new System.EventHandler(this.rdToNNodeWithinCatchment_CheckedChanged);
            // 
            // nudMaxDiam
            // 
            this.nudMaxDiam.DecimalPlaces = 2;
            this.nudMaxDiam.Enabled = false;
            this.nudMaxDiam.Location = new System.Drawing.Point(290, 183);
            this.nudMaxDiam.Maximum = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.nudMaxDiam.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudMaxDiam.Name = "nudMaxDiam";
            this.nudMaxDiam.Size = new System.Drawing.Size(79, 20);
            this.nudMaxDiam.TabIndex = 5;
            this.nudMaxDiam.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // nudMaxDist
            // 
            this.nudMaxDist.DecimalPlaces = 2;
            this.nudMaxDist.Location = new System.Drawing.Point(290, 157);
            this.nudMaxDist.Maximum = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.nudMaxDist.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudMaxDist.Name = "nudMaxDist";
            this.nudMaxDist.Size = new System.Drawing.Size(79, 20);
            this.nudMaxDist.TabIndex = 4;
            this.nudMaxDist.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // cbPipePara
            // 
            this.cbPipePara.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPipePara.Enabled = false;
            this.cbPipePara.FormattingEnabled = true;
            this.cbPipePara.Location = new System.Drawing.Point(38, 239);
            this.cbPipePara.Name = "cbPipePara";
            this.cbPipePara.Size = new System.Drawing.Size(135, 21);
            this.cbPipePara.TabIndex = 7;
            // 
            // cbCondition
            // 
            this.cbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondition.Enabled = false;
            this.cbCondition.FormattingEnabled = true;
            this.cbCondition.Items.AddRange(new object[] {
            "=",
            ">",
            ">=",
            "<",
            "<=",
            "<>",
            "LIKE"});
            this.cbCondition.Location = new System.Drawing.Point(179, 239);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(49, 21);
            this.cbCondition.TabIndex = 8;
            // 
            // cbItemParam
            // 
            this.cbItemParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemParam.Enabled = false;
            this.cbItemParam.FormattingEnabled = true;
            this.cbItemParam.Location = new System.Drawing.Point(234, 239);
            this.cbItemParam.Name = "cbItemParam";
            this.cbItemParam.Size = new System.Drawing.Size(135, 21);
            this.cbItemParam.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Enabled = false;
            this.label19.Location = new System.Drawing.Point(37, 223);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "Pipe Parameter";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(176, 223);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 12;
            this.label20.Text = "Condition";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(234, 223);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(78, 13);
            this.label21.TabIndex = 13;
            this.label21.Text = "Item Parameter";
            // 
            // chbOnlyToPipe
            // 
            this.chbOnlyToPipe.AutoSize = true;
            this.chbOnlyToPipe.Enabled = false;
            this.chbOnlyToPipe.Location = new System.Drawing.Point(40, 203);
            this.chbOnlyToPipe.Name = "chbOnlyToPipe";
            this.chbOnlyToPipe.Size = new System.Drawing.Size(178, 17);
            this.chbOnlyToPipe.TabIndex = 6;
            this.chbOnlyToPipe.Text = "Item can only connect to Pipe if ";
            this.chbOnlyToPipe.UseVisualStyleBackColor = true;
            this.chbOnlyToPipe.CheckedChanged += new System.EventHandler(this.chbOnlyToPipe_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(343, 19);
            this.label13.TabIndex = 9;
            this.label13.Text = "Select the method for connection of the items to the target.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Maximum Pipe Diameter";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(236, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Maximum distance from Item to Network Element";
            // 
            // rdToNPipe
            // 
            this.rdToNPipe.AutoSize = true;
            this.rdToNPipe.Location = new System.Drawing.Point(17, 135);
            this.rdToNPipe.Name = "rdToNPipe";
            this.rdToNPipe.Size = new System.Drawing.Size(100, 17);
            this.rdToNPipe.TabIndex = 4;
            this.rdToNPipe.Text = "To nearest Pipe";
            this.rdToNPipe.UseVisualStyleBackColor = true;
            this.rdToNPipe.CheckedChanged += new System.EventHandler(this.rdToNPipe_CheckedChanged);
            // 
            // rdToNodeByPI
            // 
            this.rdToNodeByPI.AutoSize = true;
            this.rdToNodeByPI.Location = new System.Drawing.Point(17, 112);
            this.rdToNodeByPI.Name = "rdToNodeByPI";
            this.rdToNodeByPI.Size = new System.Drawing.Size(117, 17);
            this.rdToNodeByPI.TabIndex = 3;
            this.rdToNodeByPI.Text = "To node by Pipe ID";
            this.rdToNodeByPI.UseVisualStyleBackColor = true;
            this.rdToNodeByPI.CheckedChanged += new System.EventHandler(this.rdToNodeByPI_CheckedChanged);
            // 
            // rdToNodeByNP
            // 
            this.rdToNodeByNP.AutoSize = true;
            this.rdToNodeByNP.Location = new System.Drawing.Point(17, 88);
            this.rdToNodeByNP.Name = "rdToNodeByNP";
            this.rdToNodeByNP.Size = new System.Drawing.Size(145, 18);
            this.rdToNodeByNP.TabIndex = 2;
            this.rdToNodeByNP.Text = "To node by nearest Pipe";
            this.rdToNodeByNP.UseCompatibleTextRendering = true;
            this.rdToNodeByNP.UseVisualStyleBackColor = true;
            this.rdToNodeByNP.CheckedChanged += new System.EventHandler(this.rdToNodeByNP_CheckedChanged);
            // 
            // rdToNNode
            // 
            this.rdToNNode.AutoSize = true;
            this.rdToNNode.Checked = true;
            this.rdToNNode.Location = new System.Drawing.Point(17, 40);
            this.rdToNNode.Name = "rdToNNode";
            this.rdToNNode.Size = new System.Drawing.Size(105, 17);
            this.rdToNNode.TabIndex = 0;
            this.rdToNNode.TabStop = true;
            this.rdToNNode.Text = "To nearest Node";
            this.rdToNNode.UseVisualStyleBackColor = true;
            this.rdToNNode.CheckedChanged += new System.EventHandler(this.rdToNNode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 367);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 24);
            this.label2.TabIndex = 120;
            this.label2.Text = "Configuration file:";
            // 
            // txtConfigFile
            // 
            this.txtConfigFile.Location = new System.Drawing.Point(122, 364);
            this.txtConfigFile.Name = "txtConfigFile";
            this.txtConfigFile.Size = new System.Drawing.Size(309, 20);
            this.txtConfigFile.TabIndex = 119;
            // 
            // cbItemType
            // 
            this.cbItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemType.FormattingEnabled = true;
            this.cbItemType.Items.AddRange(new object[] {
            "Catchment Polygons",
            "Load Points",
            "Stations"});
            this.cbItemType.Location = new System.Drawing.Point(208, 12);
            this.cbItemType.Name = "cbItemType";
            this.cbItemType.Size = new System.Drawing.Size(161, 21);
            this.cbItemType.TabIndex = 122;
            this.cbItemType.SelectedIndexChanged += new System.EventHandler(this.cbItemType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 121;
            this.label1.Text = "Item Type:";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.progressBar.Location = new System.Drawing.Point(0, 443);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(465, 24);
            this.progressBar.TabIndex = 123;
            this.progressBar.Visible = false;
            // 
            // cbNetworkType
            // 
            this.cbNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkType.FormattingEnabled = true;
            this.cbNetworkType.Location = new System.Drawing.Point(208, 39);
            this.cbNetworkType.Name = "cbNetworkType";
            this.cbNetworkType.Size = new System.Drawing.Size(161, 21);
            this.cbNetworkType.TabIndex = 124;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 126;
            this.label4.Text = "Target Network Type:";
            // 
            // ConnectionWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbNetworkType);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cbItemType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtConfigFile);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnConfigFile);
            this.Controls.Add(this.btnSaveConfigFile);
            this.Name = "ConnectionWizard";
            this.Size = new System.Drawing.Size(465, 467);
            this.Load += new System.EventHandler(this.ConnectionWizard_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDiam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnConfigFile;
        private System.Windows.Forms.Button btnSaveConfigFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdToNNodeWithinCatchment;
        private System.Windows.Forms.NumericUpDown nudMaxDiam;
        private System.Windows.Forms.NumericUpDown nudMaxDist;
        private System.Windows.Forms.ComboBox cbPipePara;
        private System.Windows.Forms.ComboBox cbCondition;
        private System.Windows.Forms.ComboBox cbItemParam;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chbOnlyToPipe;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdToNPipe;
        private System.Windows.Forms.RadioButton rdToNodeByPI;
        private System.Windows.Forms.RadioButton rdToNodeByNP;
        private System.Windows.Forms.RadioButton rdToNNode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConfigFile;
        private System.Windows.Forms.ComboBox cbItemType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ComboBox cbNetworkType;
        private System.Windows.Forms.Label label4;
    }
}
