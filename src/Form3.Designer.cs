namespace PCL6115_EV2
{
    partial class Form3
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_X;
        public System.Windows.Forms.TextBox tb_X;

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
            this.l_X = new System.Windows.Forms.Label();
            this.tb_X = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // l_X
            // 
            this.l_X.AutoSize = true;
            this.l_X.Location = new System.Drawing.Point(12, 15);
            this.l_X.Name = "l_X";
            this.l_X.Text = "X";
            // 
            // tb_X
            // 
            this.tb_X.Location = new System.Drawing.Point(32, 12);
            this.tb_X.Name = "tb_X";
            this.tb_X.ReadOnly = true;
            this.tb_X.Size = new System.Drawing.Size(120, 19);
            this.tb_X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(168, 44);
            this.Controls.Add(this.l_X);
            this.Controls.Add(this.tb_X);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form3";
            this.ShowInTaskbar = false;
            this.Text = "Counter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
