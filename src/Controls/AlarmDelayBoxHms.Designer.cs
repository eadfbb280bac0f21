namespace LanroVel.Controls
{
    partial class AlarmDelayBoxHms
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
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.cbxSecond = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(0, 0);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(38, 20);
            this.cbxHour.TabIndex = 2;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(43, 2);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(14, 13);
            this.lblHour.TabIndex = 3;
            this.lblHour.Text = "H";
            // 
            // cbxMinute
            // 
            this.cbxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxMinute.FormattingEnabled = true;
            this.cbxMinute.Location = new System.Drawing.Point(63, 0);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(44, 20);
            this.cbxMinute.TabIndex = 4;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(111, 2);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(16, 13);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "M";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDay.Location = new System.Drawing.Point(173, 2);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(14, 13);
            this.lblDay.TabIndex = 7;
            this.lblDay.Text = "S";
            // 
            // cbxSecond
            // 
            this.cbxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSecond.FormattingEnabled = true;
            this.cbxSecond.Location = new System.Drawing.Point(129, 0);
            this.cbxSecond.Name = "cbxSecond";
            this.cbxSecond.Size = new System.Drawing.Size(40, 20);
            this.cbxSecond.TabIndex = 6;
            this.cbxSecond.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // AlarmDelayBoxHms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.cbxSecond);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.cbxMinute);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cbxHour);
            this.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmDelayBoxHms";
            this.Size = new System.Drawing.Size(189, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.ComboBox cbxSecond;

    }
}
