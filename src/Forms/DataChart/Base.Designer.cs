namespace LanroVel.Forms.DataChart
{
    partial class Base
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnExportPdf = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.lblFilter = new System.Windows.Forms.Label();
            this.dtpFilterStart = new System.Windows.Forms.DateTimePicker();
            this.dtpFilterEnd = new System.Windows.Forms.DateTimePicker();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.pbGraph = new System.Windows.Forms.PictureBox();
            this.flpLegend = new System.Windows.Forms.FlowLayoutPanel();
            this.lbtxt0 = new LanroVel.Controls.LableAndText();
            this.lbtxt1 = new LanroVel.Controls.LableAndText();
            this.lbtxt2 = new LanroVel.Controls.LableAndText();
            this.lbtxt3 = new LanroVel.Controls.LableAndText();
            this.lbtxt4 = new LanroVel.Controls.LableAndText();
            this.lbtxt5 = new LanroVel.Controls.LableAndText();
            this.lbtxt6 = new LanroVel.Controls.LableAndText();
            this.lbtxt7 = new LanroVel.Controls.LableAndText();
            this.lbtxt8 = new LanroVel.Controls.LableAndText();
            this.lbtxt9 = new LanroVel.Controls.LableAndText();
            this.flpTables = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.pnlGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGraph)).BeginInit();
            this.flpLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnExportPdf);
            this.pnlTop.Controls.Add(this.btnExportExcel);
            this.pnlTop.Controls.Add(this.lblFilter);
            this.pnlTop.Controls.Add(this.dtpFilterStart);
            this.pnlTop.Controls.Add(this.dtpFilterEnd);
            this.pnlTop.Controls.Add(this.btnFilter);
            this.pnlTop.Controls.Add(this.btnClearFilter);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(784, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // btnExportPdf
            // 
            this.btnExportPdf.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExportPdf.Location = new System.Drawing.Point(8, 5);
            this.btnExportPdf.Name = "btnExportPdf";
            this.btnExportPdf.Size = new System.Drawing.Size(100, 26);
            this.btnExportPdf.TabIndex = 0;
            this.btnExportPdf.Text = "导出PDF";
            this.btnExportPdf.UseVisualStyleBackColor = true;
            this.btnExportPdf.Click += new System.EventHandler(this.btnExportPdf_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExportExcel.Location = new System.Drawing.Point(114, 5);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(100, 26);
            this.btnExportExcel.TabIndex = 1;
            this.btnExportExcel.Text = "导出Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFilter.Location = new System.Drawing.Point(232, 11);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(40, 15);
            this.lblFilter.TabIndex = 2;
            this.lblFilter.Text = "时间:";
            // 
            // dtpFilterStart
            // 
            this.dtpFilterStart.Font = new System.Drawing.Font("Arial", 9F);
            this.dtpFilterStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFilterStart.Location = new System.Drawing.Point(276, 7);
            this.dtpFilterStart.Name = "dtpFilterStart";
            this.dtpFilterStart.Size = new System.Drawing.Size(160, 21);
            this.dtpFilterStart.TabIndex = 3;
            // 
            // dtpFilterEnd
            // 
            this.dtpFilterEnd.Font = new System.Drawing.Font("Arial", 9F);
            this.dtpFilterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFilterEnd.Location = new System.Drawing.Point(442, 7);
            this.dtpFilterEnd.Name = "dtpFilterEnd";
            this.dtpFilterEnd.Size = new System.Drawing.Size(160, 21);
            this.dtpFilterEnd.TabIndex = 4;
            // 
            // btnFilter
            // 
            this.btnFilter.Font = new System.Drawing.Font("Arial", 9F);
            this.btnFilter.Location = new System.Drawing.Point(608, 5);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(80, 26);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.Text = "筛选";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Font = new System.Drawing.Font("Arial", 9F);
            this.btnClearFilter.Location = new System.Drawing.Point(694, 5);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(80, 26);
            this.btnClearFilter.TabIndex = 6;
            this.btnClearFilter.Text = "清除";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // pnlGraph
            // 
            this.pnlGraph.Controls.Add(this.pbGraph);
            this.pnlGraph.Controls.Add(this.flpLegend);
            this.pnlGraph.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGraph.Location = new System.Drawing.Point(0, 36);
            this.pnlGraph.Name = "pnlGraph";
            this.pnlGraph.Size = new System.Drawing.Size(784, 420);
            this.pnlGraph.TabIndex = 1;
            // 
            // pbGraph
            // 
            this.pbGraph.BackColor = System.Drawing.Color.White;
            this.pbGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbGraph.Location = new System.Drawing.Point(0, 24);
            this.pbGraph.Name = "pbGraph";
            this.pbGraph.Size = new System.Drawing.Size(784, 396);
            this.pbGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbGraph.TabIndex = 1;
            this.pbGraph.TabStop = false;
            // 
            // flpLegend
            // 
            this.flpLegend.Controls.Add(this.lbtxt0);
            this.flpLegend.Controls.Add(this.lbtxt1);
            this.flpLegend.Controls.Add(this.lbtxt2);
            this.flpLegend.Controls.Add(this.lbtxt3);
            this.flpLegend.Controls.Add(this.lbtxt4);
            this.flpLegend.Controls.Add(this.lbtxt5);
            this.flpLegend.Controls.Add(this.lbtxt6);
            this.flpLegend.Controls.Add(this.lbtxt7);
            this.flpLegend.Controls.Add(this.lbtxt8);
            this.flpLegend.Controls.Add(this.lbtxt9);
            this.flpLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpLegend.Location = new System.Drawing.Point(0, 0);
            this.flpLegend.Name = "flpLegend";
            this.flpLegend.Size = new System.Drawing.Size(784, 24);
            this.flpLegend.TabIndex = 0;
            // 
            // lbtxt0
            // 
            this.lbtxt0.Name = "lbtxt0";
            this.lbtxt0.Size = new System.Drawing.Size(150, 20);
            this.lbtxt0.TabIndex = 0;
            this.lbtxt0.Visible = false;
            // 
            // lbtxt1
            // 
            this.lbtxt1.Name = "lbtxt1";
            this.lbtxt1.Size = new System.Drawing.Size(150, 20);
            this.lbtxt1.TabIndex = 1;
            this.lbtxt1.Visible = false;
            // 
            // lbtxt2
            // 
            this.lbtxt2.Name = "lbtxt2";
            this.lbtxt2.Size = new System.Drawing.Size(150, 20);
            this.lbtxt2.TabIndex = 2;
            this.lbtxt2.Visible = false;
            // 
            // lbtxt3
            // 
            this.lbtxt3.Name = "lbtxt3";
            this.lbtxt3.Size = new System.Drawing.Size(150, 20);
            this.lbtxt3.TabIndex = 3;
            this.lbtxt3.Visible = false;
            // 
            // lbtxt4
            // 
            this.lbtxt4.Name = "lbtxt4";
            this.lbtxt4.Size = new System.Drawing.Size(150, 20);
            this.lbtxt4.TabIndex = 4;
            this.lbtxt4.Visible = false;
            // 
            // lbtxt5
            // 
            this.lbtxt5.Name = "lbtxt5";
            this.lbtxt5.Size = new System.Drawing.Size(150, 20);
            this.lbtxt5.TabIndex = 5;
            this.lbtxt5.Visible = false;
            // 
            // lbtxt6
            // 
            this.lbtxt6.Name = "lbtxt6";
            this.lbtxt6.Size = new System.Drawing.Size(150, 20);
            this.lbtxt6.TabIndex = 6;
            this.lbtxt6.Visible = false;
            // 
            // lbtxt7
            // 
            this.lbtxt7.Name = "lbtxt7";
            this.lbtxt7.Size = new System.Drawing.Size(150, 20);
            this.lbtxt7.TabIndex = 7;
            this.lbtxt7.Visible = false;
            // 
            // lbtxt8
            // 
            this.lbtxt8.Name = "lbtxt8";
            this.lbtxt8.Size = new System.Drawing.Size(150, 20);
            this.lbtxt8.TabIndex = 8;
            this.lbtxt8.Visible = false;
            // 
            // lbtxt9
            // 
            this.lbtxt9.Name = "lbtxt9";
            this.lbtxt9.Size = new System.Drawing.Size(150, 20);
            this.lbtxt9.TabIndex = 9;
            this.lbtxt9.Visible = false;
            // 
            // flpTables
            // 
            this.flpTables.AutoScroll = true;
            this.flpTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTables.Location = new System.Drawing.Point(0, 456);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new System.Drawing.Size(784, 224);
            this.flpTables.TabIndex = 2;
            this.flpTables.WrapContents = false;
            this.flpTables.Resize += new System.EventHandler(this.flpTables_Resize);
            // 
            // Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 680);
            this.Controls.Add(this.flpTables);
            this.Controls.Add(this.pnlGraph);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Base";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Base";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGraph)).EndInit();
            this.flpLegend.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnExportPdf;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.DateTimePicker dtpFilterStart;
        private System.Windows.Forms.DateTimePicker dtpFilterEnd;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Panel pnlGraph;
        private System.Windows.Forms.PictureBox pbGraph;
        private System.Windows.Forms.FlowLayoutPanel flpLegend;
        private LanroVel.Controls.LableAndText lbtxt0;
        private LanroVel.Controls.LableAndText lbtxt1;
        private LanroVel.Controls.LableAndText lbtxt2;
        private LanroVel.Controls.LableAndText lbtxt3;
        private LanroVel.Controls.LableAndText lbtxt4;
        private LanroVel.Controls.LableAndText lbtxt5;
        private LanroVel.Controls.LableAndText lbtxt6;
        private LanroVel.Controls.LableAndText lbtxt7;
        private LanroVel.Controls.LableAndText lbtxt8;
        private LanroVel.Controls.LableAndText lbtxt9;
        private System.Windows.Forms.FlowLayoutPanel flpTables;
    }
}
