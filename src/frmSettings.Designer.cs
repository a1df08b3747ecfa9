namespace valdaNia
{
    partial class frmSettings
    {
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDatabases;
        private System.Windows.Forms.TextBox tbLoginDBPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btTestConnection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbExitWithPass;
        private System.Windows.Forms.CheckBox chbShowStockQuant;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btSaveSettings;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbObjects;
        private System.Windows.Forms.Button btLoadObjects;
        private System.Windows.Forms.Timer tmrLoadSettings;
        private Microsoft.WindowsCE.Forms.InputPanel ipKeyboard;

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
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btTestConnection = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLoginDBPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDatabases = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btLoadObjects = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cbObjects = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chbExitWithPass = new System.Windows.Forms.CheckBox();
            this.chbShowStockQuant = new System.Windows.Forms.CheckBox();
            this.btSaveSettings = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.tmrLoadSettings = new System.Windows.Forms.Timer();
            this.ipKeyboard = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tcSettings.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tabPage1);
            this.tcSettings.Controls.Add(this.tabPage2);
            this.tcSettings.Location = new System.Drawing.Point(0, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(318, 175);
            this.tcSettings.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btTestConnection);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tbLoginDBPath);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbDatabases);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(310, 146);
            this.tabPage1.Text = "Свързване";
            // 
            // btTestConnection
            // 
            this.btTestConnection.Location = new System.Drawing.Point(160, 75);
            this.btTestConnection.Name = "btTestConnection";
            this.btTestConnection.Size = new System.Drawing.Size(147, 26);
            this.btTestConnection.TabIndex = 19;
            this.btTestConnection.Text = "Зареди базите данни";
            this.btTestConnection.Click += new System.EventHandler(this.btTestConnection_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 36);
            this.label3.Text = "Пример: 192.168.1.101:C:\\Program Files\\Garvovik Soft\\Garvovik 6\\Databases\\Login.gdb";
            // 
            // tbLoginDBPath
            // 
            this.tbLoginDBPath.Location = new System.Drawing.Point(2, 18);
            this.tbLoginDBPath.Name = "tbLoginDBPath";
            this.tbLoginDBPath.Size = new System.Drawing.Size(305, 23);
            this.tbLoginDBPath.TabIndex = 17;
            this.tbLoginDBPath.Text = "192.168.1.101:C:\\Program Files\\Garvovik Soft\\Garvovik 6\\Databases\\Login.gdb";
            this.tbLoginDBPath.GotFocus += new System.EventHandler(this.tbLoginDBPath_GotFocus);
            this.tbLoginDBPath.LostFocus += new System.EventHandler(this.tbLoginDBPath_LostFocus);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, -1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(305, 16);
            this.label2.Text = "Път до системната база данни:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 16);
            this.label1.Text = "Изберете работната база данни:";
            // 
            // cbDatabases
            // 
            this.cbDatabases.Location = new System.Drawing.Point(3, 121);
            this.cbDatabases.Name = "cbDatabases";
            this.cbDatabases.Size = new System.Drawing.Size(304, 23);
            this.cbDatabases.TabIndex = 14;
            this.cbDatabases.SelectedValueChanged += new System.EventHandler(this.cbDatabases_SelectedValueChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btLoadObjects);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cbObjects);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.chbExitWithPass);
            this.tabPage2.Controls.Add(this.chbShowStockQuant);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(310, 146);
            this.tabPage2.Text = "Други";
            // 
            // btLoadObjects
            // 
            this.btLoadObjects.Location = new System.Drawing.Point(168, 28);
            this.btLoadObjects.Name = "btLoadObjects";
            this.btLoadObjects.Size = new System.Drawing.Size(137, 24);
            this.btLoadObjects.TabIndex = 5;
            this.btLoadObjects.Text = "Зареди складовете";
            this.btLoadObjects.Click += new System.EventHandler(this.btLoadObjects_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(295, 15);
            this.label6.Text = "Показва се количеството от следния склад:";
            // 
            // cbObjects
            // 
            this.cbObjects.Location = new System.Drawing.Point(3, 72);
            this.cbObjects.Name = "cbObjects";
            this.cbObjects.Size = new System.Drawing.Size(302, 23);
            this.cbObjects.TabIndex = 2;
            this.cbObjects.SelectedIndexChanged += new System.EventHandler(this.cbObjects_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(23, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(282, 16);
            this.label5.Text = "парола";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(23, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(282, 16);
            this.label4.Text = "ниране";
            // 
            // chbExitWithPass
            // 
            this.chbExitWithPass.Location = new System.Drawing.Point(3, 102);
            this.chbExitWithPass.Name = "chbExitWithPass";
            this.chbExitWithPass.Size = new System.Drawing.Size(294, 23);
            this.chbExitWithPass.TabIndex = 1;
            this.chbExitWithPass.Text = "Изхода от програмата се потвърждава с";
            // 
            // chbShowStockQuant
            // 
            this.chbShowStockQuant.Location = new System.Drawing.Point(3, 1);
            this.chbShowStockQuant.Name = "chbShowStockQuant";
            this.chbShowStockQuant.Size = new System.Drawing.Size(304, 24);
            this.chbShowStockQuant.TabIndex = 0;
            this.chbShowStockQuant.Text = "Показва количеството на стоката при ска";
            // 
            // btSaveSettings
            // 
            this.btSaveSettings.Location = new System.Drawing.Point(12, 183);
            this.btSaveSettings.Name = "btSaveSettings";
            this.btSaveSettings.Size = new System.Drawing.Size(147, 27);
            this.btSaveSettings.TabIndex = 1;
            this.btSaveSettings.Text = "Запиши настройките";
            this.btSaveSettings.Click += new System.EventHandler(this.btSaveSettings_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(212, 183);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 27);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Затвори";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // tmrLoadSettings
            // 
            this.tmrLoadSettings.Interval = 200;
            this.tmrLoadSettings.Tick += new System.EventHandler(this.tmrLoadSettings_Tick);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(318, 215);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSaveSettings);
            this.Controls.Add(this.tcSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSettings";
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.tcSettings.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
