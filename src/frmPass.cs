/*
 * Gates the settings and the program exit behind a fixed password. Load picks the label text from
 * the mode held in Tag, and OK compares the typed text with the constant. Enter and Escape reach
 * OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace valdaNia
{
    /// <summary>
    /// Password dialog. Tag holds the PassMode: the settings (pmSettings) or the exit (pmExit).
    /// OK with the right password returns DialogResult.OK; a wrong one is refused and the dialog
    /// stays open.
    /// </summary>
    public class frmPass : System.Windows.Forms.Form
    {
        // Паролата за настройките и за изхода от програмата
        private const string Password = "1234";

        private System.Windows.Forms.Label lbPass;
        private System.Windows.Forms.TextBox tbPass;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        public frmPass()
        {
            InitializeComponent();
        }

        private void frmPass_Load(object sender, EventArgs e)
        {
            // Tag must hold a PassMode before the form loads, because the unboxing cast throws on
            // null or on any other type.
            if ((PassMode)Tag == PassMode.pmExit)
                lbPass.Text = "Парола за изход от програмата:";
            else
                lbPass.Text = "Парола за настройките:";
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (tbPass.Text == Password)
            {
                // Setting DialogResult ends the modal ShowDialog. A wrong password leaves it
                // unset, so the form stays open with the box cleared.
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show("Грешна парола!", "Невалидни данни", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            tbPass.Text = "";
        }

        private void InitializeComponent()
        {
            this.lbPass = new System.Windows.Forms.Label();
            this.tbPass = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbPass
            // 
            this.lbPass.Location = new System.Drawing.Point(3, 10);
            this.lbPass.Name = "lbPass";
            this.lbPass.Size = new System.Drawing.Size(312, 20);
            // 
            // tbPass
            // 
            this.tbPass.Location = new System.Drawing.Point(3, 35);
            this.tbPass.Name = "tbPass";
            this.tbPass.PasswordChar = '*';
            this.tbPass.Size = new System.Drawing.Size(312, 23);
            this.tbPass.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 70);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 27);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(212, 70);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 27);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Отказ";
            // 
            // frmPass
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(318, 105);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbPass);
            this.Controls.Add(this.lbPass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPass";
            this.Text = "Парола";
            this.Load += new System.EventHandler(this.frmPass_Load);
            this.ResumeLayout(false);
        }
    }
}
