namespace LanroVel.Controls
{
    partial class LableAndText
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
            this.lblColour = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblColour
            // 
            this.lblColour.Location = new System.Drawing.Point(3, 8);
            this.lblColour.Name = "lblColour";
            this.lblColour.Size = new System.Drawing.Size(24, 4);
            this.lblColour.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Arial", 9F);
            this.lblText.Location = new System.Drawing.Point(31, 3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(0, 15);
            this.lblText.TabIndex = 1;
            // 
            // LableAndText
            // 
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblColour);
            this.Name = "LableAndText";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblColour;
        private System.Windows.Forms.Label lblText;
    }
}
