/*
 * Settings form that connects to a Firebird server, fills pick lists of databases and stores from
 * it, and saves the choices. On load it reads the StartMode from Tag; in normal mode it copies
 * saved values into Constants, then a timer runs LoadData, which refills both lists and reselects
 * the saved entries. The two load handlers serve both paths: with a null sender they reuse the
 * timer's wait form and show no message; with a real sender they open and close their own wait
 * form. Selection handlers write into Constants, and SaveSettings persists those values. Each load
 * closes and replaces the shared Constants.FBConn.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace valdaNia
{
    public partial class frmSettings : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared by the timer and both load handlers; with a null sender the handlers use the
        /// instance that tmrLoadSettings_Tick opened.
        /// </summary>
        frmWait fmWait = null;

        public frmSettings()
        {
            InitializeComponent();
        }

        private void btTestConnection_Click(object sender, EventArgs e)
        {
            // IndexOf must be greater than zero, so the path needs at least one character before
            // "LOGIN.GDB", and a host before the first ":"; the comparison is case-insensitive
            // because the text is upper-cased first.
            if (tbLoginDBPath.Text.ToUpper().IndexOf("LOGIN.GDB") <= 0 || tbLoginDBPath.Text.IndexOf(":") <= 0)
            {
                MessageBox.Show("Не е зададен път до системната база данни 'Login.gdb' или избраната база данни не е 'Login.gdb'!", "Невалидни данни", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // A button press creates its own wait form; the load from tmrLoadSettings_Tick (sender
            // null) reuses the form opened there.
            if (sender != null)
            {
                fmWait = new frmWait();
                fmWait.Show();
            }

            fmWait.Update();

            // The text is split only at the first colon, so "host:C:\Data\Login.gdb" gives
            // RemoteMachine "host" and LoginDBPath "C:\Data\Login.gdb", with the drive colon kept
            // in the path.
            int i = tbLoginDBPath.Text.IndexOf(":");
            Constants.RemoteMachine = tbLoginDBPath.Text.Substring(0, i);
            Constants.LoginDBPath = tbLoginDBPath.Text.Substring(i + 1);

            fmWait.Update();

            string strQuery;
            // After this call FBConn points at the system database, so btLoadObjects_Click must
            // open its own connection to CurrentDB.
            if (Constants.FBConn != null)
            {
                Constants.FBConn.Close();
                Constants.FBConn.Dispose();
            }
            // Database is host:path and DataSource repeats the host; an open attempt gives up
            // after 15 seconds.
            string ConnectStr = @"User=SYSDBA;Password=masterkey;Database=" + Constants.RemoteMachine + ":" + Constants.LoginDBPath +";DataSource="+Constants.RemoteMachine+";" +
                          "Port=3050;Dialect=3;Charset=WIN1251;Role=;Connection lifetime=0;Connection timeout=15;" +
                          "Pooling=True;Packet Size=8192;Server Type=0"; 
            
            try
            {
                Constants.FBConn = new FirebirdSql.Data.FirebirdClient.FbConnection(ConnectStr);
                Constants.FBConn.Open();
            }
            catch (Exception E)
            {
                // The wait form is closed here only if this call created it; on the timer path
                // tmrLoadSettings_Tick closes it.
                if (sender != null)
                    fmWait.Close();
                MessageBox.Show("Не мога да се свържа със системната база данни!\n\n" + E.Message);
                return;
            }

            fmWait.Update();
            
            // Each row becomes one TDatabases entry, and ordering by code fixes the list order.
            strQuery = "select o.name, o.path from objects o order by o.code ";

            FirebirdSql.Data.FirebirdClient.FbCommand fbCommand = new FirebirdSql.Data.FirebirdClient.FbCommand(strQuery, Constants.FBConn);
            FirebirdSql.Data.FirebirdClient.FbDataAdapter FbDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(fbCommand);

            fmWait.Update();

            DataSet ds = new DataSet();
            FbDA.Fill(ds);
            fbCommand.Dispose();

            fmWait.Update();

            bool blResult = false;
            // Each load replaces the list.
            cbDatabases.Items.Clear();
            // blResult is set only when at least one row came back, so an empty table reports
            // failure even though the connection opened.
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    TDatabases database = new TDatabases();
                    database.Alias = ds.Tables[0].Rows[j]["name"].ToString();
                    database.Path = ds.Tables[0].Rows[j]["path"].ToString();

                    cbDatabases.Items.Add(database);
                }
                blResult = true;
            }

            // От начален екран - не затварям fmWait и не отварям MessageBox
            if (sender == null)
                return;

            fmWait.Close();

            if (blResult)
                MessageBox.Show("Базите данни са заредени успешно.");
            else
                MessageBox.Show("Не мога да се свържа със системната база данни!");
        }

        /// <summary>
        /// RemoteMachine, LoginDBPath, CurrentDB and CurrentObjectID come from Constants, which
        /// btTestConnection_Click and the combo handlers fill; the two flags come straight from the
        /// check boxes. The key names must match those in LoadSettings.
        /// </summary>
        private void SaveSettings()
        {
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "RemoteMachine", Constants.RemoteMachine);
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "LoginDBPath", Constants.LoginDBPath);
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "CurrentDB", Constants.CurrentDB);
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "CurrentObjectID", Constants.CurrentObjectID);
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "ShowStockQuant", chbShowStockQuant.Checked);
            Constants.SettingsFile.SaveSetting(Constants.SettingsFileName, "Settings", "ExitWithPass", chbExitWithPass.Checked);
        }

        /// <summary>
        /// Missing keys fall back to empty strings, false, and -1 for the store; LoadData treats -1
        /// as no store chosen.
        /// </summary>
        private void LoadSettings()
        {
            Constants.RemoteMachine = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "RemoteMachine", String.Empty);
            Constants.LoginDBPath = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "LoginDBPath", String.Empty);
            Constants.CurrentDB = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "CurrentDB", String.Empty);
            Constants.ShowStockQuant = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "ShowStockQuant", false);
            Constants.ExitWithPass = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "ExitWithPass", false);
            Constants.CurrentObjectID = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "CurrentObjectID", -1);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btSaveSettings_Click(object sender, EventArgs e)
        {
            // An empty combo text means no database was picked or the list was never loaded.
            if (cbDatabases.Text == "")
            {
                MessageBox.Show("Изберете работната база данни от списъка.", "Непопълнени данни", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // A store is required only when stock quantities are shown.
            if (chbShowStockQuant.Checked && cbObjects.Text == "")
            {
                MessageBox.Show("Изберете обекта(склада) от който ще се показва количеството на стоката.", "Непопълнени данни", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            SaveSettings();
            MessageBox.Show("Настройките са запаметени успешно.");
        }

        private void cbDatabases_SelectedValueChanged(object sender, EventArgs e)
        {
            // This cast depends on every item being a TDatabases, as btTestConnection_Click adds
            // them. A cleared list selects nothing.
            if (cbDatabases.SelectedIndex < 0) return;
            // The Path is stored, not the Alias; SaveSettings and btLoadObjects_Click use it.
            Constants.CurrentDB = ((TDatabases)cbDatabases.Items[cbDatabases.SelectedIndex]).Path;
        }

        private void cbObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbObjects.SelectedIndex < 0) return;
            // Only the ID is kept; LoadData uses it to find the entry again.
            Constants.CurrentObjectID = ((TObjects)cbObjects.Items[cbObjects.SelectedIndex]).ID;
        }

        private void LoadData()
        {
            // Rebuilding host:path lets btTestConnection_Click split it back into the same two
            // values.
            tbLoginDBPath.Text = Constants.RemoteMachine + ":" + Constants.LoginDBPath;
            btTestConnection_Click(null, null);

            // Linear search: with three items and CurrentDB matching the second, i stops at 1;
            // with no match i ends equal to Count and nothing is selected.
            int i = 0;
            // проверявам дали е избрано път до базата данни
            foreach (TDatabases database in cbDatabases.Items)
                if (database.Path == Constants.CurrentDB)
                    break;
                else
                    i++;

            // Setting SelectedIndex fires cbDatabases_SelectedValueChanged, which writes the same
            // Path back to CurrentDB.
            if (i < cbDatabases.Items.Count)
                cbDatabases.SelectedIndex = i;

            chbShowStockQuant.Checked = Constants.ShowStockQuant;
            chbExitWithPass.Checked = Constants.ExitWithPass;
            
            // The store list comes from CurrentDB, so it is loaded after the saved database is
            // restored; a null sender keeps it silent.
            btLoadObjects_Click(null, null);

            if (Constants.CurrentObjectID == -1)
                return;

            // проверявам дали е избран склад
            i = 0;
            // Same search as above, by ID; no match leaves the store unselected.
            foreach (TObjects obj in cbObjects.Items)
                if (obj.ID == Constants.CurrentObjectID)
                    break;
                else
                    i++;

            if (i < cbObjects.Items.Count)
                cbObjects.SelectedIndex = i;

        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // The caller must put a StartMode in Tag before the form loads; a null or other value
            // makes this unboxing cast throw.
            switch ((StartMode)Tag)
            {
                case StartMode.smStartNormal:
                    {
                        LoadSettings();
                        // Loading is deferred to the timer's first tick 200 ms later rather than
                        // done inside Load.
                        tmrLoadSettings.Enabled = true;
                        break;
                    }
                // Setup mode loads nothing, so fields keep their designer defaults until the user
                // loads the lists.
                case StartMode.smStartSetup:
                    {
                        break;

                    }

            }
        }

        private void btLoadObjects_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                fmWait = new frmWait();
                fmWait.Show();
            }

            fmWait.Update();

            // FBConn, if any, is replaced by a connection to Constants.CurrentDB.
            if (Constants.FBConn != null)
            {
                Constants.FBConn.Close();
                Constants.FBConn.Dispose();
            }

            fmWait.Update();

            // Same host as the system database, but the working database path chosen in
            // cbDatabases.
            string ConnectStr = @"User=SYSDBA;Password=masterkey;Database=" + Constants.RemoteMachine + ":" + Constants.CurrentDB + ";DataSource=" + Constants.RemoteMachine + ";" +
                          "Port=3050;Dialect=3;Charset=WIN1251;Role=;Connection lifetime=0;Connection timeout=15;" +
                          "Pooling=True;Packet Size=8192;Server Type=0";

            try
            {
                Constants.FBConn = new FirebirdSql.Data.FirebirdClient.FbConnection(ConnectStr);
                Constants.FBConn.Open();
            }
            catch (Exception E)
            {
                // As in btTestConnection_Click, only a wait form this call opened is closed here.
                if (sender != null)
                    fmWait.Close();
                MessageBox.Show("Грешка при зареждане на складовете\n\n" + E.Message);
                return;
            }

            fmWait.Update();

            // Rows whose Deleted is null are kept, since a comparison with null is not true and
            // the null test is needed to include them.
            string strQuery = "Select sb.sub_id, sb.sub_name from SubObj sb "+
                              "where (sb.Deleted <> 'Y' or sb.Deleted is Null) order by sb.subcode ";

            FirebirdSql.Data.FirebirdClient.FbCommand fbCommand = new FirebirdSql.Data.FirebirdClient.FbCommand(strQuery, Constants.FBConn);
            FirebirdSql.Data.FirebirdClient.FbDataAdapter FbDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(fbCommand);

            fmWait.Update();

            DataSet ds = new DataSet();
            FbDA.Fill(ds);
            fbCommand.Dispose();

            fmWait.Update();

            bool blResult = false; 
            cbObjects.Items.Clear();
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    TObjects obj = new TObjects();
                    // The direct cast requires sub_id to arrive as a 32-bit integer; any other
                    // column type throws here.
                    obj.ID = (int)ds.Tables[0].Rows[i]["sub_id"];
                    obj.Name = ds.Tables[0].Rows[i]["sub_name"].ToString();

                    cbObjects.Items.Add(obj);
                }
                blResult = true;
            }

            // От начален екран - не затварям fmWait и не отварям MessageBox
            if (sender == null)
                return;

            fmWait.Close();

            if (blResult)
                MessageBox.Show("Складовете са заредени успешно.");
            else
                MessageBox.Show("Грешка при зареждане на складовете");
        }

        private void tmrLoadSettings_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick runs only once, even while LoadData is still working.
            tmrLoadSettings.Enabled = false;
            fmWait = new frmWait();
            fmWait.Show();
            fmWait.Update();

            LoadData();

            fmWait.Close();
        }

        // При получаване на фокус в текст бокса с път до базата данни показва клавиатурата
        private void tbLoginDBPath_GotFocus(object sender, EventArgs e)
        {
            // Shows the on-screen keyboard for typing the path.
            ipKeyboard.Enabled = true;
        }

        // При излизане (всякакво) от текст бокс с път до базата данни скрива клавиатурата
        private void tbLoginDBPath_LostFocus(object sender, EventArgs e)
        {
            ipKeyboard.Enabled = false;
        }

    }//класс
}//End namespace
