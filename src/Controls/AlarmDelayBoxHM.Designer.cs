namespace LanroVel.Controls
{
    partial class AlarmDelayBoxHM
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpAlarmDelayBoxHM = new System.Windows.Forms.TableLayoutPanel();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.tlpAlarmDelayBoxHM.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAlarmDelayBoxHM
            // 
            this.tlpAlarmDelayBoxHM.ColumnCount = 4;
            this.tlpAlarmDelayBoxHM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAlarmDelayBoxHM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAlarmDelayBoxHM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAlarmDelayBoxHM.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAlarmDelayBoxHM.Controls.Add(this.lblHour, 1, 0);
            this.tlpAlarmDelayBoxHM.Controls.Add(this.cbxMinute, 2, 0);
            this.tlpAlarmDelayBoxHM.Controls.Add(this.cbxHour, 0, 0);
            this.tlpAlarmDelayBoxHM.Controls.Add(this.lblMinute, 3, 0);
            this.tlpAlarmDelayBoxHM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAlarmDelayBoxHM.Location = new System.Drawing.Point(0, 0);
            this.tlpAlarmDelayBoxHM.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAlarmDelayBoxHM.Name = "tlpAlarmDelayBoxHM";
            this.tlpAlarmDelayBoxHM.RowCount = 1;
            this.tlpAlarmDelayBoxHM.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAlarmDelayBoxHM.Size = new System.Drawing.Size(189, 20);
            this.tlpAlarmDelayBoxHM.TabIndex = 201;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHour.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(74, 0);
            this.lblHour.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(20, 17);
            this.lblHour.TabIndex = 2;
            this.lblHour.Text = "H";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxMinute
            // 
            this.cbxMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinute.FormattingEnabled = true;
            this.cbxMinute.Location = new System.Drawing.Point(97, 0);
            this.cbxMinute.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(71, 23);
            this.cbxMinute.TabIndex = 1;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // cbxHour
            // 
            this.cbxHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(0, 0);
            this.cbxHour.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(71, 23);
            this.cbxHour.TabIndex = 0;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(168, 0);
            this.lblMinute.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(21, 17);
            this.lblMinute.TabIndex = 0;
            this.lblMinute.Text = "M";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AlarmDelayBoxHM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpAlarmDelayBoxHM);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmDelayBoxHM";
            this.Size = new System.Drawing.Size(189, 20);
            this.tlpAlarmDelayBoxHM.ResumeLayout(false);
            this.tlpAlarmDelayBoxHM.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpAlarmDelayBoxHM;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblMinute;
    }
}
