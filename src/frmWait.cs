namespace valdaNia
{
    /// <summary>
    /// Small form shown while the settings dialog works on the databases.
    /// </summary>
    public class frmWait : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbWait;

        public frmWait()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Under Mono a form that is not modal ignores Close while another, modal form is the
        /// active one, as the settings dialog may be again after a message box; the wait form is
        /// disposed instead, which closes it in any case.
        /// </summary>
        public new void Close()
        {
            Dispose();
        }

        private void InitializeComponent()
        {
            this.lbWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbWait.Location = new System.Drawing.Point(3, 20);
            this.lbWait.Name = "lbWait";
            this.lbWait.Size = new System.Drawing.Size(234, 30);
            this.lbWait.Text = "Моля, изчакайте...";
            this.lbWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 70);
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWait";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Изчакайте";
            this.ResumeLayout(false);
        }
    }
}
