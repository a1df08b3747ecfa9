/*
 * Lays out a borderless splash with a bold title above a loading line, on the system info colour;
 * it has no behaviour of its own.
 */
namespace valdaNia
{
    /// <summary>
    /// Splash shown while the main form loads the settings and connects to the database.
    /// </summary>
    public class frmSplash : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbLoading;

        public frmSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Location = new System.Drawing.Point(3, 60);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(312, 40);
            this.lbTitle.Text = "Проверка на цени";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLoading
            // 
            this.lbLoading.Location = new System.Drawing.Point(3, 130);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(312, 20);
            this.lbLoading.Text = "Зареждане...";
            this.lbLoading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(318, 236);
            this.Controls.Add(this.lbLoading);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.Text = "Garvarix";
            this.ResumeLayout(false);
        }
    }
}
