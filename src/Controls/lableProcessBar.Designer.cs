namespace LanroVel.Controls
{
    partial class lableProcessBar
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
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbValue = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Location = new System.Drawing.Point(0, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(150, 15);
            this.lblCaption.TabIndex = 0;
            // 
            // pbValue
            // 
            this.pbValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbValue.Location = new System.Drawing.Point(153, 0);
            this.pbValue.Name = "pbValue";
            this.pbValue.Size = new System.Drawing.Size(147, 21);
            this.pbValue.TabIndex = 1;
            this.pbValue.Maximum = 4;
            // 
            // lableProcessBar
            // 
            this.Controls.Add(this.pbValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "lableProcessBar";
            this.Size = new System.Drawing.Size(300, 23);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ProgressBar pbValue;
    }
}
