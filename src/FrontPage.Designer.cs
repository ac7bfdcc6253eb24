namespace BodyWeight
{
    partial class FrontPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlBodyWeight = new System.Windows.Forms.TabControl();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.buttonLoadFile = new System.Windows.Forms.Button();
            this.textBoxFileToLoad = new System.Windows.Forms.TextBox();
            this.labelFileToLoad = new System.Windows.Forms.Label();
            this.buttonSelectArchiveDirectory = new System.Windows.Forms.Button();
            this.textBoxArchiveDirectory = new System.Windows.Forms.TextBox();
            this.labelArchiveDirectory = new System.Windows.Forms.Label();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.panelUnits = new System.Windows.Forms.Panel();
            this.buttonSetUnits = new System.Windows.Forms.Button();
            this.buttonUpdateUnits = new System.Windows.Forms.Button();
            this.labelUnits = new System.Windows.Forms.Label();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.panelHeight = new System.Windows.Forms.Panel();
            this.buttonBodyMassIndex = new System.Windows.Forms.Button();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.dataGridViewBodyWeight = new System.Windows.Forms.DataGridView();
            this.ColumnWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageGraph = new System.Windows.Forms.TabPage();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonPlotBodyWeights = new System.Windows.Forms.Button();
            this.pictureBoxBodyWeight = new System.Windows.Forms.PictureBox();
            this.tabPagePrint = new System.Windows.Forms.TabPage();
            this.panelList = new System.Windows.Forms.Panel();
            this.buttonSaveList = new System.Windows.Forms.Button();
            this.textBoxListFileName = new System.Windows.Forms.TextBox();
            this.labelSaveList = new System.Windows.Forms.Label();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.buttonPrintGraph = new System.Windows.Forms.Button();
            this.comboBoxGraphFileType = new System.Windows.Forms.ComboBox();
            this.textBoxGraphFileName = new System.Windows.Forms.TextBox();
            this.labelGraphFileName = new System.Windows.Forms.Label();
            this.tabControlBodyWeight.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.panelUnits.SuspendLayout();
            this.panelHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBodyWeight)).BeginInit();
            this.tabPageGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBodyWeight)).BeginInit();
            this.tabPagePrint.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlBodyWeight
            // 
            this.tabControlBodyWeight.Controls.Add(this.tabPageSetup);
            this.tabControlBodyWeight.Controls.Add(this.tabPageData);
            this.tabControlBodyWeight.Controls.Add(this.tabPageGraph);
            this.tabControlBodyWeight.Controls.Add(this.tabPagePrint);
            this.tabControlBodyWeight.Location = new System.Drawing.Point(12, 12);
            this.tabControlBodyWeight.Name = "tabControlBodyWeight";
            this.tabControlBodyWeight.SelectedIndex = 0;
            this.tabControlBodyWeight.Size = new System.Drawing.Size(971, 723);
            this.tabControlBodyWeight.TabIndex = 0;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.buttonLoadFile);
            this.tabPageSetup.Controls.Add(this.textBoxFileToLoad);
            this.tabPageSetup.Controls.Add(this.labelFileToLoad);
            this.tabPageSetup.Controls.Add(this.buttonSelectArchiveDirectory);
            this.tabPageSetup.Controls.Add(this.textBoxArchiveDirectory);
            this.tabPageSetup.Controls.Add(this.labelArchiveDirectory);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(963, 697);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            this.tabPageSetup.Click += new System.EventHandler(this.tabPageSetup_Click);
            // 
            // buttonLoadFile
            // 
            this.buttonLoadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadFile.Location = new System.Drawing.Point(32, 109);
            this.buttonLoadFile.Name = "buttonLoadFile";
            this.buttonLoadFile.Size = new System.Drawing.Size(75, 23);
            this.buttonLoadFile.TabIndex = 6;
            this.buttonLoadFile.Text = "Load File";
            this.buttonLoadFile.UseVisualStyleBackColor = true;
            this.buttonLoadFile.Click += new System.EventHandler(this.buttonLoadFile_Click);
            // 
            // textBoxFileToLoad
            // 
            this.textBoxFileToLoad.Location = new System.Drawing.Point(141, 61);
            this.textBoxFileToLoad.Name = "textBoxFileToLoad";
            this.textBoxFileToLoad.Size = new System.Drawing.Size(490, 20);
            this.textBoxFileToLoad.TabIndex = 5;
            // 
            // labelFileToLoad
            // 
            this.labelFileToLoad.AutoSize = true;
            this.labelFileToLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileToLoad.Location = new System.Drawing.Point(29, 64);
            this.labelFileToLoad.Name = "labelFileToLoad";
            this.labelFileToLoad.Size = new System.Drawing.Size(82, 13);
            this.labelFileToLoad.TabIndex = 4;
            this.labelFileToLoad.Text = "File To Load:";
            // 
            // buttonSelectArchiveDirectory
            // 
            this.buttonSelectArchiveDirectory.BackColor = System.Drawing.Color.LightGray;
            this.buttonSelectArchiveDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectArchiveDirectory.Location = new System.Drawing.Point(657, 18);
            this.buttonSelectArchiveDirectory.Name = "buttonSelectArchiveDirectory";
            this.buttonSelectArchiveDirectory.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectArchiveDirectory.TabIndex = 2;
            this.buttonSelectArchiveDirectory.Text = "...";
            this.buttonSelectArchiveDirectory.UseVisualStyleBackColor = false;
            this.buttonSelectArchiveDirectory.Click += new System.EventHandler(this.buttonSelectArchiveDirectory_Click);
            // 
            // textBoxArchiveDirectory
            // 
            this.textBoxArchiveDirectory.Location = new System.Drawing.Point(141, 21);
            this.textBoxArchiveDirectory.Name = "textBoxArchiveDirectory";
            this.textBoxArchiveDirectory.Size = new System.Drawing.Size(490, 20);
            this.textBoxArchiveDirectory.TabIndex = 1;
            // 
            // labelArchiveDirectory
            // 
            this.labelArchiveDirectory.AutoSize = true;
            this.labelArchiveDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelArchiveDirectory.Location = new System.Drawing.Point(26, 24);
            this.labelArchiveDirectory.Name = "labelArchiveDirectory";
            this.labelArchiveDirectory.Size = new System.Drawing.Size(109, 13);
            this.labelArchiveDirectory.TabIndex = 0;
            this.labelArchiveDirectory.Text = "Archive Directory:";
            this.labelArchiveDirectory.Click += new System.EventHandler(this.labelArchiveDirectory_Click);
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.panelUnits);
            this.tabPageData.Controls.Add(this.panelHeight);
            this.tabPageData.Controls.Add(this.dataGridViewBodyWeight);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(963, 697);
            this.tabPageData.TabIndex = 1;
            this.tabPageData.Text = "Data";
            this.tabPageData.UseVisualStyleBackColor = true;
            this.tabPageData.Click += new System.EventHandler(this.tabPageData_Click);
            // 
            // panelUnits
            // 
            this.panelUnits.BackColor = System.Drawing.Color.Lime;
            this.panelUnits.Controls.Add(this.buttonSetUnits);
            this.panelUnits.Controls.Add(this.buttonUpdateUnits);
            this.panelUnits.Controls.Add(this.labelUnits);
            this.panelUnits.Controls.Add(this.comboBoxUnits);
            this.panelUnits.Location = new System.Drawing.Point(616, 45);
            this.panelUnits.Name = "panelUnits";
            this.panelUnits.Size = new System.Drawing.Size(200, 113);
            this.panelUnits.TabIndex = 5;
            // 
            // buttonSetUnits
            // 
            this.buttonSetUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetUnits.Location = new System.Drawing.Point(12, 64);
            this.buttonSetUnits.Name = "buttonSetUnits";
            this.buttonSetUnits.Size = new System.Drawing.Size(109, 23);
            this.buttonSetUnits.TabIndex = 4;
            this.buttonSetUnits.Text = "Set Units";
            this.buttonSetUnits.UseVisualStyleBackColor = true;
            this.buttonSetUnits.Click += new System.EventHandler(this.buttonSetUnits_Click);
            // 
            // buttonUpdateUnits
            // 
            this.buttonUpdateUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateUnits.Location = new System.Drawing.Point(12, 35);
            this.buttonUpdateUnits.Name = "buttonUpdateUnits";
            this.buttonUpdateUnits.Size = new System.Drawing.Size(109, 23);
            this.buttonUpdateUnits.TabIndex = 3;
            this.buttonUpdateUnits.Text = "Update Data";
            this.buttonUpdateUnits.UseVisualStyleBackColor = true;
            this.buttonUpdateUnits.Click += new System.EventHandler(this.buttonUpdateUnits_Click);
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnits.Location = new System.Drawing.Point(9, 11);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(40, 13);
            this.labelUnits.TabIndex = 1;
            this.labelUnits.Text = "Units:";
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Items.AddRange(new object[] {
            "Metric",
            "Imperial"});
            this.comboBoxUnits.Location = new System.Drawing.Point(65, 8);
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Size = new System.Drawing.Size(121, 21);
            this.comboBoxUnits.TabIndex = 2;
            this.comboBoxUnits.Text = "Metric";
            // 
            // panelHeight
            // 
            this.panelHeight.BackColor = System.Drawing.Color.Lime;
            this.panelHeight.Controls.Add(this.buttonBodyMassIndex);
            this.panelHeight.Controls.Add(this.textBoxHeight);
            this.panelHeight.Controls.Add(this.labelHeight);
            this.panelHeight.Location = new System.Drawing.Point(65, 255);
            this.panelHeight.Name = "panelHeight";
            this.panelHeight.Size = new System.Drawing.Size(217, 136);
            this.panelHeight.TabIndex = 4;
            // 
            // buttonBodyMassIndex
            // 
            this.buttonBodyMassIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBodyMassIndex.Location = new System.Drawing.Point(20, 62);
            this.buttonBodyMassIndex.Name = "buttonBodyMassIndex";
            this.buttonBodyMassIndex.Size = new System.Drawing.Size(88, 55);
            this.buttonBodyMassIndex.TabIndex = 5;
            this.buttonBodyMassIndex.Text = "Calculate Body Mass Index";
            this.buttonBodyMassIndex.UseVisualStyleBackColor = true;
            this.buttonBodyMassIndex.Click += new System.EventHandler(this.buttonBodyMassIndex_Click);
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.textBoxHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHeight.Location = new System.Drawing.Point(71, 10);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(68, 20);
            this.textBoxHeight.TabIndex = 1;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeight.ForeColor = System.Drawing.Color.Black;
            this.labelHeight.Location = new System.Drawing.Point(17, 17);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(48, 13);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Text = "Height:";
            // 
            // dataGridViewBodyWeight
            // 
            this.dataGridViewBodyWeight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBodyWeight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnWeek,
            this.ColumnWeight,
            this.ColumnDate,
            this.ColumnTime,
            this.ColumnSelected});
            this.dataGridViewBodyWeight.Location = new System.Drawing.Point(65, 45);
            this.dataGridViewBodyWeight.Name = "dataGridViewBodyWeight";
            this.dataGridViewBodyWeight.Size = new System.Drawing.Size(545, 171);
            this.dataGridViewBodyWeight.TabIndex = 0;
            // 
            // ColumnWeek
            // 
            this.ColumnWeek.HeaderText = "Week";
            this.ColumnWeek.Name = "ColumnWeek";
            // 
            // ColumnWeight
            // 
            this.ColumnWeight.HeaderText = "Weight";
            this.ColumnWeight.Name = "ColumnWeight";
            // 
            // ColumnDate
            // 
            this.ColumnDate.HeaderText = "Date";
            this.ColumnDate.Name = "ColumnDate";
            // 
            // ColumnTime
            // 
            this.ColumnTime.HeaderText = "Time";
            this.ColumnTime.Name = "ColumnTime";
            // 
            // ColumnSelected
            // 
            this.ColumnSelected.HeaderText = "Selected";
            this.ColumnSelected.Name = "ColumnSelected";
            // 
            // tabPageGraph
            // 
            this.tabPageGraph.Controls.Add(this.textBoxTitle);
            this.tabPageGraph.Controls.Add(this.labelTitle);
            this.tabPageGraph.Controls.Add(this.buttonPlotBodyWeights);
            this.tabPageGraph.Controls.Add(this.pictureBoxBodyWeight);
            this.tabPageGraph.Location = new System.Drawing.Point(4, 22);
            this.tabPageGraph.Name = "tabPageGraph";
            this.tabPageGraph.Size = new System.Drawing.Size(963, 697);
            this.tabPageGraph.TabIndex = 2;
            this.tabPageGraph.Text = "Graph";
            this.tabPageGraph.UseVisualStyleBackColor = true;
            this.tabPageGraph.Click += new System.EventHandler(this.tabPageGraph_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(782, 17);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(178, 20);
            this.textBoxTitle.TabIndex = 4;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(729, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(38, 15);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Title:";
            // 
            // buttonPlotBodyWeights
            // 
            this.buttonPlotBodyWeights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlotBodyWeights.Location = new System.Drawing.Point(756, 556);
            this.buttonPlotBodyWeights.Name = "buttonPlotBodyWeights";
            this.buttonPlotBodyWeights.Size = new System.Drawing.Size(89, 46);
            this.buttonPlotBodyWeights.TabIndex = 1;
            this.buttonPlotBodyWeights.Text = "Plot Body Weight";
            this.buttonPlotBodyWeights.UseVisualStyleBackColor = true;
            this.buttonPlotBodyWeights.Click += new System.EventHandler(this.buttonPlotBodyWeights_Click);
            // 
            // pictureBoxBodyWeight
            // 
            this.pictureBoxBodyWeight.BackColor = System.Drawing.Color.White;
            this.pictureBoxBodyWeight.Location = new System.Drawing.Point(3, 20);
            this.pictureBoxBodyWeight.Name = "pictureBoxBodyWeight";
            this.pictureBoxBodyWeight.Size = new System.Drawing.Size(707, 582);
            this.pictureBoxBodyWeight.TabIndex = 0;
            this.pictureBoxBodyWeight.TabStop = false;
            this.pictureBoxBodyWeight.Click += new System.EventHandler(this.pictureBoxBodyWeight_Click);
            this.pictureBoxBodyWeight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBodyWeight_MouseMove);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Controls.Add(this.panelList);
            this.tabPagePrint.Controls.Add(this.panelGraph);
            this.tabPagePrint.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrint.Name = "tabPagePrint";
            this.tabPagePrint.Size = new System.Drawing.Size(963, 697);
            this.tabPagePrint.TabIndex = 3;
            this.tabPagePrint.Text = "Print";
            this.tabPagePrint.UseVisualStyleBackColor = true;
            // 
            // panelList
            // 
            this.panelList.BackColor = System.Drawing.Color.Red;
            this.panelList.Controls.Add(this.buttonSaveList);
            this.panelList.Controls.Add(this.textBoxListFileName);
            this.panelList.Controls.Add(this.labelSaveList);
            this.panelList.Location = new System.Drawing.Point(58, 259);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(518, 145);
            this.panelList.TabIndex = 1;
            this.panelList.Paint += new System.Windows.Forms.PaintEventHandler(this.panelList_Paint);
            // 
            // buttonSaveList
            // 
            this.buttonSaveList.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSaveList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveList.Location = new System.Drawing.Point(27, 72);
            this.buttonSaveList.Name = "buttonSaveList";
            this.buttonSaveList.Size = new System.Drawing.Size(75, 48);
            this.buttonSaveList.TabIndex = 2;
            this.buttonSaveList.Text = "Save List";
            this.buttonSaveList.UseVisualStyleBackColor = false;
            this.buttonSaveList.Click += new System.EventHandler(this.buttonSaveList_Click);
            // 
            // textBoxListFileName
            // 
            this.textBoxListFileName.Location = new System.Drawing.Point(90, 13);
            this.textBoxListFileName.Name = "textBoxListFileName";
            this.textBoxListFileName.Size = new System.Drawing.Size(336, 20);
            this.textBoxListFileName.TabIndex = 1;
            this.textBoxListFileName.TextChanged += new System.EventHandler(this.textBoxListFileName_TextChanged);
            // 
            // labelSaveList
            // 
            this.labelSaveList.AutoSize = true;
            this.labelSaveList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaveList.ForeColor = System.Drawing.Color.White;
            this.labelSaveList.Location = new System.Drawing.Point(24, 20);
            this.labelSaveList.Name = "labelSaveList";
            this.labelSaveList.Size = new System.Drawing.Size(60, 13);
            this.labelSaveList.TabIndex = 0;
            this.labelSaveList.Text = "Save list:";
            this.labelSaveList.Click += new System.EventHandler(this.labelSaveList_Click);
            // 
            // panelGraph
            // 
            this.panelGraph.BackColor = System.Drawing.Color.Blue;
            this.panelGraph.Controls.Add(this.buttonPrintGraph);
            this.panelGraph.Controls.Add(this.comboBoxGraphFileType);
            this.panelGraph.Controls.Add(this.textBoxGraphFileName);
            this.panelGraph.Controls.Add(this.labelGraphFileName);
            this.panelGraph.Location = new System.Drawing.Point(58, 43);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(518, 185);
            this.panelGraph.TabIndex = 0;
            // 
            // buttonPrintGraph
            // 
            this.buttonPrintGraph.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonPrintGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrintGraph.Location = new System.Drawing.Point(18, 89);
            this.buttonPrintGraph.Name = "buttonPrintGraph";
            this.buttonPrintGraph.Size = new System.Drawing.Size(75, 48);
            this.buttonPrintGraph.TabIndex = 3;
            this.buttonPrintGraph.Text = "Print Graph";
            this.buttonPrintGraph.UseVisualStyleBackColor = true;
            this.buttonPrintGraph.Click += new System.EventHandler(this.buttonPrintGraph_Click);
            // 
            // comboBoxGraphFileType
            // 
            this.comboBoxGraphFileType.FormattingEnabled = true;
            this.comboBoxGraphFileType.Items.AddRange(new object[] {
            ".png",
            ".bmp"});
            this.comboBoxGraphFileType.Location = new System.Drawing.Point(432, 18);
            this.comboBoxGraphFileType.Name = "comboBoxGraphFileType";
            this.comboBoxGraphFileType.Size = new System.Drawing.Size(62, 21);
            this.comboBoxGraphFileType.TabIndex = 2;
            this.comboBoxGraphFileType.Text = ".png";
            // 
            // textBoxGraphFileName
            // 
            this.textBoxGraphFileName.Location = new System.Drawing.Point(121, 19);
            this.textBoxGraphFileName.Name = "textBoxGraphFileName";
            this.textBoxGraphFileName.Size = new System.Drawing.Size(305, 20);
            this.textBoxGraphFileName.TabIndex = 1;
            this.textBoxGraphFileName.TextChanged += new System.EventHandler(this.textBoxGraphFileName_TextChanged);
            // 
            // labelGraphFileName
            // 
            this.labelGraphFileName.AutoSize = true;
            this.labelGraphFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGraphFileName.ForeColor = System.Drawing.Color.White;
            this.labelGraphFileName.Location = new System.Drawing.Point(15, 22);
            this.labelGraphFileName.Name = "labelGraphFileName";
            this.labelGraphFileName.Size = new System.Drawing.Size(100, 13);
            this.labelGraphFileName.TabIndex = 0;
            this.labelGraphFileName.Text = "Graph file name:";
            // 
            // FrontPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 747);
            this.Controls.Add(this.tabControlBodyWeight);
            this.Name = "FrontPage";
            this.Text = "FrontPage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrontPage_FormClosing);
            this.Load += new System.EventHandler(this.FrontPage_Load);
            this.tabControlBodyWeight.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tabPageData.ResumeLayout(false);
            this.panelUnits.ResumeLayout(false);
            this.panelUnits.PerformLayout();
            this.panelHeight.ResumeLayout(false);
            this.panelHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBodyWeight)).EndInit();
            this.tabPageGraph.ResumeLayout(false);
            this.tabPageGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBodyWeight)).EndInit();
            this.tabPagePrint.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.panelGraph.ResumeLayout(false);
            this.panelGraph.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlBodyWeight;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.TabPage tabPageGraph;
        private System.Windows.Forms.TabPage tabPagePrint;
        private System.Windows.Forms.Label labelArchiveDirectory;
        private System.Windows.Forms.TextBox textBoxArchiveDirectory;
        private System.Windows.Forms.Button buttonSelectArchiveDirectory;
        private System.Windows.Forms.Label labelFileToLoad;
        private System.Windows.Forms.TextBox textBoxFileToLoad;
        private System.Windows.Forms.Button buttonLoadFile;
        private System.Windows.Forms.DataGridView dataGridViewBodyWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSelected;
        private System.Windows.Forms.PictureBox pictureBoxBodyWeight;
        private System.Windows.Forms.Button buttonPlotBodyWeights;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.Label labelGraphFileName;
        private System.Windows.Forms.TextBox textBoxGraphFileName;
        private System.Windows.Forms.ComboBox comboBoxGraphFileType;
        private System.Windows.Forms.Button buttonPrintGraph;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Label labelSaveList;
        private System.Windows.Forms.TextBox textBoxListFileName;
        private System.Windows.Forms.Button buttonSaveList;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.Button buttonUpdateUnits;
        private System.Windows.Forms.ComboBox comboBoxUnits;
        private System.Windows.Forms.Panel panelHeight;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Button buttonBodyMassIndex;
        private System.Windows.Forms.Panel panelUnits;
        private System.Windows.Forms.Button buttonSetUnits;
    }
}
