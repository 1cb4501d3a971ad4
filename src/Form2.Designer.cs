namespace PCL6115_EV2
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label l_type;
        public System.Windows.Forms.Label l_ver;
        public System.Windows.Forms.Label l_date;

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
            this.l_type = new System.Windows.Forms.Label();
            this.l_ver = new System.Windows.Forms.Label();
            this.l_date = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_type
            // 
            this.l_type.AutoSize = true;
            this.l_type.Location = new System.Drawing.Point(20, 16);
            this.l_type.Name = "l_type";
            // 
            // l_ver
            // 
            this.l_ver.AutoSize = true;
            this.l_ver.Location = new System.Drawing.Point(20, 40);
            this.l_ver.Name = "l_ver";
            // 
            // l_date
            // 
            this.l_date.AutoSize = true;
            this.l_date.Location = new System.Drawing.Point(20, 64);
            this.l_date.Name = "l_date";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 96);
            this.Controls.Add(this.l_type);
            this.Controls.Add(this.l_ver);
            this.Controls.Add(this.l_date);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
