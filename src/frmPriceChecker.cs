/*
 * A kiosk price checker for a Windows CE device with a Symbol barcode reader. On load it reads
 * settings into static Constants fields, then either connects to a Firebird database and starts
 * the reader (normal mode) or first shows the settings dialog. Each successful scan reaches
 * Reader_ReadNotify, which calls GetStockInfo to run a stored-procedure lookup and fill the
 * labels, then arms tmrReset to restore the prompt ten seconds later. The open FbConnection is
 * shared through Constants.FBConn, and bNormalMode decides whether focus loss and closing touch
 * the reader, taskbar and database. The reader is terminated when the form loses focus and
 * re-armed when it regains it; the taskbar is hidden while running and shown again on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using CS_BarcodeSample1;
using FirebirdSql.Data.FirebirdClient;

namespace valdaNia
{
    public class frmPriceChecker : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window handles are passed as int; FindWindow supplies the handle that ManipulateTaskBar
        /// then hands to ShowWindow and EnableWindow.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(int hwnd, int nCmdShow);

        [DllImport("coredll.dll", EntryPoint = "EnableWindow", CharSet = CharSet.Auto)]
        public static extern bool EnableWindow(int hwnd, Boolean enabled);

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbStockName;
        private System.Windows.Forms.Label lbStockPrice;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Label lbAdvertisment;
        /// <summary>
        /// Enabled after each successful read; its Tick clears the result labels and re-arms the
        /// reader.
        /// </summary>
        private System.Windows.Forms.Timer tmrReset;
        private System.Windows.Forms.Button btSettings;
        private System.ComponentModel.IContainer components = null;
        //Взаимодействие с баркод сканера (Symbol)//////////
        private CS_BarcodeSample1.API BarcodeScanner = null;
        /// <summary>
        /// The delegates are kept in fields so the same instances are given to the scanner API when
        /// attaching read and status notifications.
        /// </summary>
        private EventHandler ReadNotifyHandler = null;
        private EventHandler StatusNotifyHandler = null;
        /// <summary>
        /// Set from InitReader's result and read only inside StartBarcodeScanner to choose between
        /// exiting and attaching handlers.
        /// </summary>
        private Boolean bReaderInitiated = false;
        /////////////////////////////////////////////////
        private Boolean bNormalMode = false;
        private System.Windows.Forms.Label lbStockQuantity;
        private System.Windows.Forms.Label lbSellPrice;
        private System.Windows.Forms.Label lbSellQuantity;
       



        /// <summary>
        /// The form's controls are built first, then the static settings object is created.
        /// </summary>
        public frmPriceChecker()
        {
            InitializeComponent();
            // The settings object must exist before frmPriceChecker_Load runs, because LoadSettings
            // reads every value through it.
            Constants.SettingsFile = new CSettings(Constants.SettingsFileName);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load settings from settings file
        /// </summary>
        private Boolean LoadSettings()
        {
            // Every value comes from the "Settings" section of the same file, and each call passes
            // a default of the key's type as its last argument.
            Constants.RemoteMachine = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "RemoteMachine", string.Empty);
            Constants.LoginDBPath = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "LoginDBPath", string.Empty);
            Constants.CurrentDB = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "CurrentDB", string.Empty);
            Constants.ShowStockQuant = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "ShowStockQuant", false);
            Constants.ExitWithPass = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "ExitWithPass", false);
            // Passed unchanged as the @Sub_ID parameter of the stock lookup in GetStockInfo.
            Constants.CurrentObjectID = Constants.SettingsFile.GetSetting(Constants.SettingsFileName, "Settings", "CurrentObjectID", -1);
            // Normal mode needs either both RemoteMachine and LoginDBPath, or a CurrentDB. For
            // example, RemoteMachine "srv" with empty LoginDBPath and empty CurrentDB gives false,
            // so frmPriceChecker_Load goes to setup mode.
            bNormalMode = (((Constants.RemoteMachine != string.Empty) && (Constants.LoginDBPath != string.Empty)) || (Constants.CurrentDB != string.Empty));
            return bNormalMode;
        }

        /// <summary>
        /// Show StockQuant
        /// </summary>
        private void SetVisibality()
        {
            // lbStockQuantity (y 155–178) overlaps lbStockPrice (y 165–235). When shown,
            // BringToFront keeps it drawn above the price label in the shared rows.
            lbStockQuantity.Visible = Constants.ShowStockQuant;
            if (lbStockQuantity.Visible)
                lbStockQuantity.BringToFront();
        }

        /// <summary>
        /// StartNormal Mode - connect to database, start baarcode scanner and minimize taskbar
        /// </summary>
        private void StartNormalMode()
        {
            // If the connection fails, the error has already been shown and nothing else starts:
            // no reader, and the taskbar stays visible.
            if (!ConnectToFB()) return;
            SetVisibality();
            StartBarcodeScanner();
            // Hides and disables the taskbar so the kiosk form keeps the screen.
            ManipulateTaskBar(false);
        }

        /// <summary>
        /// Start setup mode - if settings are wrong show setup dialog. If settings is ok, start price cheking mode
        /// </summary>
        private Boolean StartSetupMode()
        {
            Boolean Result = false;
            // Only OK with complete settings returns true. Cancel, or any other result, returns
            // false, and frmPriceChecker_Load then closes the form.
            switch (OpenSettings(StartMode.smStartSetup))
            {
                // cancel - leave settings as is
                case DialogResult.Cancel:
                    // Cancel still reloads, so Constants and bNormalMode match the file, but
                    // Result stays false.
                    LoadSettings();
                    break;
                // start code - reload settings
                case DialogResult.OK:
                    {
                        // OK with settings that are still incomplete also leaves Result false.
                        if (LoadSettings())
                        {
                            StartNormalMode();
                            Result = true;
                        }
                        break;
                    }
            }
            return Result;
        }

        /// <summary>
        /// Open settings dialog
        /// </summary>
        private DialogResult OpenSettings(StartMode Mode)
        {
            frmSettings dlg = new frmSettings();
            try
            {
                // The mode reaches the settings dialog through its Tag.
                dlg.Tag = Mode;
                return dlg.ShowDialog();
            }
            finally
            {
                // Runs after ShowDialog returns, and also if it throws, so the dialog is closed on
                // every path.
                dlg.Close();
            }
        }

        /// <summary>
        /// Connect to Firebird dataabse - show the error if impossible
        /// </summary>
        private Boolean ConnectToFB()
        {
            // The host is used twice: as the prefix of Database ("host:path") and as DataSource.
            // For example, host "srv" and database "stock.fdb" give
            // Database=srv:stock.fdb;DataSource =srv.
            string database_host = Constants.RemoteMachine;
            string database_name = Constants.CurrentDB;

            // WIN1251 is the Cyrillic code page used by the Bulgarian text the labels show;
            // pooling is on and opening gives up after 15 seconds.
            string connectionString = "User=SYSDBA;Password=masterkey;Database=" +
                                      database_host +
                                      ":" +
                                      database_name +
                                      ";DataSource =" +
                                      database_host +
                                      ";Port=3050;Dialect=3;Charset=WIN1251;Role=;Connection lifetime=0;Connection timeout=15;Pooling=True;Packet Size=8192;Server Type=0";

           
            try
            {
                // The connection is kept in Constants.FBConn. A later call reuses it only while it
                // is open to the same database; else it is replaced.
                if (Constants.FBConn == null || Constants.FBConn.State != ConnectionState.Open || Constants.FBConn.ConnectionString != connectionString)
                {
                    if (Constants.FBConn != null)
                        Constants.FBConn.Dispose();
                    // The old connection is disposed before the field is replaced, so only one
                    // connection object is held at a time.
                    Constants.FBConn = new FbConnection(connectionString);
                    Constants.FBConn.Open();

                    
                }
                    // Also true when an open connection to the same string is reused without
                    // reconnecting.
                    return true;
            }
            catch (Exception E)
            {
                // Any open failure, such as an unreachable host or a timeout, shows only the
                // exception text. FBConn then holds an unopened object, which the next call
                // replaces because its state is not Open.
                MessageBox.Show(E.Message);
                return false;
            }
        }

        /// <summary>
        /// Get Stock info from database
        /// </summary>
        private void GetStockInfo(string ABarcode)
        {
            try
            {
                DataSet _ds;
                try
                {
                    // The stored procedure is selected from like a table. Its columns (NAME,
                    // SELL_PRICE, V_SIGN, STOCK_QUANT, M_UNIT, SHOW_STOCK_PRICE, STOK_PRICE,
                    // SELL_QUANT) are read by name below.
                    FbCommand _cmd = new FbCommand("select * from Get_Stock_By_Barcode(@barcode, @Sub_ID) ", Constants.FBConn);
                    FbParameter _param = new FbParameter("@barcode", FbDbType.VarChar);
                    _param.Value = ABarcode;
                    _cmd.Parameters.Add(_param);

                    FbParameter _paramSubID = new FbParameter("@Sub_ID", FbDbType.Integer);
                    _paramSubID.Value = Constants.CurrentObjectID;
                    _cmd.Parameters.Add(_paramSubID);

                    // Fill uses the connection already opened by ConnectToFB and puts the result
                    // in Tables[0].
                    FbDataAdapter _da = new FbDataAdapter(_cmd);

                    _ds = new DataSet();
                    _da.Fill(_ds);
                    _cmd.Dispose();

                } catch (Exception E) {
                    //If error ocurs show message

                    //Check procedure first
                    FbCommand _cmd = new FbCommand("select rp.* from rdb$procedures rp where Upper(rp.rdb$procedure_name) = Upper('Get_Stock_By_Barcode') ", Constants.FBConn);
                    // On any lookup failure, the system table rdb$procedures is queried,
                    // case-insensitively, to tell a missing procedure apart from other errors.
                    FbDataAdapter _da = new FbDataAdapter(_cmd);
                    DataSet _dsProc = new DataSet();
                    try
                    {
                        _da.Fill(_dsProc);
                    }
                    catch (Exception)
                    {
                        // The connection itself failed; the first error is shown below.
                    }

                    // Only a query that ran and returned zero rows counts as a missing procedure.
                    // If that query failed too, Tables.Count is 0, so the generic message with the
                    // first error is shown.
                    Boolean bNotFound = _dsProc.Tables.Count > 0 && _dsProc.Tables[0].Rows.Count == 0;

                    if (bNotFound)
                        MessageBox.Show("Грешка при четене от базата данни: Липсва процедура 'Get_Stock_By_Barcode'!\n\nОбновете базата данни.",
                            "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    else
                        MessageBox.Show("Непозната грешка: " + E.Message,
                            "Грешка", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        
                    // Returning still runs the outer finally, so the reader is re-armed after an
                    // error.
                    return;
                }

                // Only the first row is used; any further rows are ignored.
                Boolean bOk = _ds.Tables[0].Rows.Count > 0;

                if (bOk)
                {
                    // Each scan overwrites every result label, either with row data or with an
                    // empty string, so no text from an earlier scan stays on screen.
                    lbStockName.Text = _ds.Tables[0].Rows[0]["NAME"].ToString();

                    // The price label joins SELL_PRICE and V_SIGN with a space; for example, 2.50
                    // and "X" give "2.50 X".
                    lbStockPrice.Text = _ds.Tables[0].Rows[0]["SELL_PRICE"].ToString() + " " + _ds.Tables[0].Rows[0]["V_SIGN"].ToString();

                    // Show quantity only if option is selected
                    lbStockQuantity.Text = "Налично: " + _ds.Tables[0].Rows[0]["STOCK_QUANT"].ToString() + " " + _ds.Tables[0].Rows[0]["M_UNIT"].ToString();
                     
                    //ако е активиран да се показва теглото на стоката
                    bOk = _ds.Tables[0].Rows[0]["SHOW_STOCK_PRICE"].ToString() == "1";

                    // The per-kg price and quantity lines appear only when SHOW_STOCK_PRICE
                    // renders as "1"; any other value, including a database null, which renders as
                    // "", clears them.
                    if (bOk)
                    {
                        // This line shows STOK_PRICE, while the large price label above shows
                        // SELL_PRICE.
                        lbSellPrice.Text = "Цена за кг: " + _ds.Tables[0].Rows[0]["STOK_PRICE"].ToString() + " " + _ds.Tables[0].Rows[0]["V_SIGN"].ToString();
                        lbSellQuantity.Text = "К-во: " + _ds.Tables[0].Rows[0]["SELL_QUANT"].ToString() + " " + _ds.Tables[0].Rows[0]["M_UNIT"].ToString();
                    }
                    else
                    {
                        lbSellPrice.Text = "";
                        lbSellQuantity.Text = "";
                    }
                }
                else
                {
                    // An empty result shows the not-found text in the name label and clears every
                    // other label.
                    lbStockName.Text = "Стоката не е намерена!";
                    lbStockPrice.Text = "";
                    lbStockQuantity.Text = "";

                    lbSellPrice.Text = "";
                    lbSellQuantity.Text = "";
                }
            }
            finally
            {
                //Restart and wait for next scan
                BarcodeScanner.StartRead(true);
            }
        }

        /// <summary>
        /// Reader status notify
        /// </summary>
        private void Reader_StatusNotify(object Sender, System.EventArgs e)
        {
            // One status is taken from the reader for each notification.
            Symbol.Barcode.BarcodeStatus barcodestatus = BarcodeScanner.Reader.GetNextStatus();
            switch (barcodestatus.State)
            {
                // Reader is enabled and active, a decode may occur now.
                case (Symbol.Barcode.States.ENABLED):
                    {
                        break;
                    }

                // Reader is not enabled, disabled as result of issueing a stop read.
                case (Symbol.Barcode.States.DISABLED):
                    {
                        // A disabled reader is stopped and started again, so it stays armed
                        // between scans.
                        BarcodeScanner.StopRead();
                        BarcodeScanner.StartRead(true);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Process data read by the scanner
        /// </summary>
        private void Reader_ReadNotify(object Sender, System.EventArgs e)
        {

            // One read result is taken per notification, and every branch below except CANCELED
            // re-arms the reader, directly or through GetStockInfo's finally.
            Symbol.Barcode.ReaderData TheData = BarcodeScanner.Reader.GetNextReaderData();
            switch (TheData.Result)
            {
                // Lost connection to reader, try and re-establish it.
                case Symbol.Results.E_SCN_DEVICEFAILURE:
                    {
                        BarcodeScanner.StopRead();
                        BarcodeScanner.StartRead(true);
                        break;
                    }
                // Read was cancelled - nothing to do
                case Symbol.Results.CANCELED:
                    {
                        break;
                    }
                // Lost communication with the reader; Reconnect
                case Symbol.Results.E_SCN_READERCONNECTIONLOST:
                    {
                        BarcodeScanner.StartRead(true);
                        break;
                    }
                // Successful read, send for processing.
                case Symbol.Results.SUCCESS:
                    {
                        // GetStockInfo re-arms the reader itself, so only the display timer is
                        // needed here.
                        GetStockInfo(TheData.Text);
                        // The result stays on screen for 10000 ms, after which tmrReset_Tick
                        // restores the prompt.
                        tmrReset.Interval = 10000;
                        tmrReset.Enabled = true;
                        break;
                    }
                // Something bad happened, if all else fails, restart the read.
                default:
                    {
                        BarcodeScanner.StopRead();
                        BarcodeScanner.StartRead(true);
                        
                        break;
                    }
            }
        }

        /// <summary>
        /// Reset data to default value, Reset timer
        /// </summary>
        private void ResetTimer()
        {
            // Restores the idle prompt and empties every result label.
            lbStockName.Text = "За проверка на цена моля, сканирайте баркода...";
            lbStockPrice.Text = "";
            lbStockQuantity.Text = "";
            lbSellPrice.Text = "";
            lbSellQuantity.Text = "";

            // Stopping before starting re-arms the reader from a known state.
            BarcodeScanner.StopRead();
            BarcodeScanner.StartRead(true);
        }

        /// <summary>
        /// Manipulate taskbar
        /// </summary>
        private void ManipulateTaskBar(Boolean bShow)
        {
            // HHTaskBar is the window class of the Windows CE shell taskbar, and the empty string
            // is the window name passed with it.
            int hTaskBar = FindWindow("HHTaskBar", "");

            switch (bShow)
            {
                case false:
                    {
                        // The taskbar is disabled as well as hidden so that it receives no input.
                        ShowWindow(hTaskBar, 0); // SW_HIDE = 0
                        EnableWindow(hTaskBar, false);
                        break;
                    }
                case true:
                    {
                        ShowWindow(hTaskBar, 1); // SW_SHOW = 1
                        EnableWindow(hTaskBar, true);
                        break;
                    }
            }
        }
        
        /// <summary>
        /// On main form load
        /// </summary>
        private void frmPriceChecker_Load(object sender, System.EventArgs e)
        {
            // The splash screen covers the settings, connection and reader start-up; Update paints
            // it before that work blocks the UI thread.
            frmSplash _frmS = new frmSplash();
            try
            {
                _frmS.Show();
                _frmS.Update();

                
                if (LoadSettings())
                    StartNormalMode(); // Normal mode
                else
                {
                    // SetupMode
                    if (!StartSetupMode()) Close();
                }
            }
            finally
            {
                // The splash screen is closed on every path, including when setup is cancelled and
                // the form closes.
                _frmS.Close();
            }
        }

        /// <summary>
        /// Start barcode scanner
        /// </summary>
        private void StartBarcodeScanner()
        {
            // Initialize barcode scanner module

            BarcodeScanner = new API();
            // When InitReader fails, a message from the sample's resources is shown and the
            // application exits without attaching handlers.
            bReaderInitiated = BarcodeScanner.InitReader();

            if (!bReaderInitiated)
            {
                MessageBox.Show(CS_BarcodeSample1.Resources.GetString("AppExitMsg"));
                Application.Exit();
            }
            else
            {
                // Attach event
                StatusNotifyHandler = new EventHandler(Reader_StatusNotify);
                // Have the API attach the notification handler, not requested by default.
                BarcodeScanner.AttachStatusNotify(StatusNotifyHandler);
                // Enable the reader
                BarcodeScanner.StartRead(true);
                // Attach a method for read notification
                ReadNotifyHandler = new EventHandler(Reader_ReadNotify);
                // Reads are enabled before the read handler is attached; status notification is
                // attached first.
                BarcodeScanner.AttachReadNotify(ReadNotifyHandler);
            }
        }

        /// <summary>
        /// Stop barcode scanner
        /// </summary>
        private void StopbarcodeScanner()
        {
            // The read is stopped before the handlers are detached and the reader is terminated.
            // There is no reader when the connection failed at start.
            if (BarcodeScanner == null) return;
            BarcodeScanner.StopRead();
            BarcodeScanner.DetachStatusNotify();
            BarcodeScanner.DetachReadNotify();
            BarcodeScanner.TermReader();
        }

        /// <summary>
        /// Activation/deactivation - On form deactivation (stop barcode reader)
        /// </summary>
        private void frmPriceChecker_Deactivate(object sender, System.EventArgs e)
        {
            // Outside normal mode no reader was started, so there is nothing to stop.
            if (!bNormalMode) return;

            StopbarcodeScanner();
        }

        /// <summary>
        /// Activation/deactivation  - On form activation (reset data, restart barcode reader)
        /// </summary>
        private void frmPriceChecker_Activated(object sender, System.EventArgs e)
        {
            // Regaining focus in normal mode clears the display and restarts the read, if a reader
            // was started.
            if (bNormalMode && BarcodeScanner != null)
                ResetTimer();
        }

        /// <summary>
        /// On Closing form (Show taskbar, disconnect from database)
        /// </summary>
        private void frmPriceChecker_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // In setup mode the taskbar was never hidden, so closing leaves it and the database
            // field alone.
            if (!bNormalMode) return;
            ManipulateTaskBar(true);
            // The shared connection is closed when the form closes.
            Constants.FBConn.Close();
          
        }

        /// <summary>
        /// On timer event
        /// </summary>
        private void tmrReset_Tick(object sender, System.EventArgs e)
        {
            // Disabling first makes the timer fire once per scan; the next successful read enables
            // it again.
            tmrReset.Enabled = false;
            ResetTimer();
        }

        /// <summary>
        /// Show settings from button
        /// </summary>
        private void btSettings_Click(object sender, System.EventArgs e)
        {
            // The password dialog's mode reaches it through Tag.
            frmPass dlgPass = new frmPass();
            dlgPass.Tag = PassMode.pmSettings;
            DialogResult ret = dlgPass.ShowDialog();
            // Opening the dialog takes focus from the form, and Deactivate terminates the reader
            // in normal mode, so a cancelled password starts a new reader here.
            if (ret == DialogResult.Cancel)
            {
                StartBarcodeScanner();
                return;
            }

            // Opened in normal-start mode, unlike the setup mode used from frmPriceChecker_Load.
            switch (OpenSettings(StartMode.smStartNormal))
            {
                // cancel - leave settings as is
                case DialogResult.Cancel:
                    {
                        // The reader is fully re-initialised after the settings are reloaded from
                        // file and connected to the database they name. SetVisibality then applies
                        // the reloaded ShowStockQuant flag.
                        StopbarcodeScanner();
                        LoadSettings();
                        ConnectToFB();
                        StartBarcodeScanner();
                        SetVisibality();
                        break;
                    }
                // start code - reload settings
                case DialogResult.OK:
                    {
                        // OK with complete settings reconnects if the connection string changed,
                        // then applies visibility, starts a new reader and hides the taskbar. With
                        // incomplete settings nothing is restarted.
                        if (LoadSettings())
                            StartNormalMode();
                        break;
                    }
            }
        }

        /// <summary>
        /// On exit - show password dialog
        /// </summary>
        private void btExit_Click(object sender, System.EventArgs e)
        {
            // A password is asked for only when the ExitWithPass setting is true; otherwise the
            // form closes at once.
            if (Constants.ExitWithPass)
            {
                frmPass dlgPass = new frmPass();
                dlgPass.Tag = PassMode.pmExit;
                DialogResult ret = dlgPass.ShowDialog();
                if (ret == DialogResult.Cancel)
                {
                    // As in btSettings_Click, the reader was terminated when the dialog took
                    // focus, so it is started again.
                    StartBarcodeScanner();
                    return;
                }
            }
            // Closing fires frmPriceChecker_Closing, which in normal mode shows the taskbar and
            // closes the database connection.
            Close();
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceChecker));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbStockName = new System.Windows.Forms.Label();
            this.lbStockPrice = new System.Windows.Forms.Label();
            this.btExit = new System.Windows.Forms.Button();
            this.lbAdvertisment = new System.Windows.Forms.Label();
            this.tmrReset = new System.Windows.Forms.Timer();
            this.btSettings = new System.Windows.Forms.Button();
            this.lbStockQuantity = new System.Windows.Forms.Label();
            this.lbSellPrice = new System.Windows.Forms.Label();
            this.lbSellQuantity = new System.Windows.Forms.Label();
           
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(109, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "database path";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Server(IP)";
            this.label2.Visible = false;
            // 
            // lbStockName
            // 
            this.lbStockName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lbStockName.Location = new System.Drawing.Point(3, 25);
            this.lbStockName.Name = "lbStockName";
            this.lbStockName.Size = new System.Drawing.Size(315, 99);
            this.lbStockName.Text = "Име на стока";
            // 
            // lbStockPrice
            // 
            this.lbStockPrice.Font = new System.Drawing.Font("Tahoma", 44F, System.Drawing.FontStyle.Bold);
            this.lbStockPrice.Location = new System.Drawing.Point(3, 165);
            this.lbStockPrice.Name = "lbStockPrice";
            this.lbStockPrice.Size = new System.Drawing.Size(315, 70);
            this.lbStockPrice.Text = "Цена";
            this.lbStockPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btExit
            // 
            this.btExit.Location = new System.Drawing.Point(3, 2);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(23, 20);
            this.btExit.TabIndex = 10;
            this.btExit.Text = "X";
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // lbAdvertisment
            // 
            this.lbAdvertisment.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lbAdvertisment.Location = new System.Drawing.Point(3, 0);
            this.lbAdvertisment.Name = "lbAdvertisment";
            this.lbAdvertisment.Size = new System.Drawing.Size(315, 20);
            this.lbAdvertisment.Text = "KIOSK Contoso ©";
            this.lbAdvertisment.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmrReset
            // 
            this.tmrReset.Interval = 10000;
            this.tmrReset.Tick += new System.EventHandler(this.tmrReset_Tick);
            // 
            // btSettings
            // 
            this.btSettings.Location = new System.Drawing.Point(32, 2);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(25, 20);
            this.btSettings.TabIndex = 12;
            this.btSettings.Text = "S";
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // lbStockQuantity
            // 
            this.lbStockQuantity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbStockQuantity.ForeColor = System.Drawing.Color.Red;
            this.lbStockQuantity.Location = new System.Drawing.Point(153, 155);
            this.lbStockQuantity.Name = "lbStockQuantity";
            this.lbStockQuantity.Size = new System.Drawing.Size(162, 23);
            this.lbStockQuantity.Text = "Налично:";
            this.lbStockQuantity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbSellPrice
            // 
            this.lbSellPrice.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lbSellPrice.Location = new System.Drawing.Point(3, 124);
            this.lbSellPrice.Name = "lbSellPrice";
            this.lbSellPrice.Size = new System.Drawing.Size(206, 27);
            this.lbSellPrice.Text = "Цена за кг:";
            // 
            // lbSellQuantity
            // 
            this.lbSellQuantity.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lbSellQuantity.Location = new System.Drawing.Point(3, 151);
            this.lbSellQuantity.Name = "lbSellQuantity";
            this.lbSellQuantity.Size = new System.Drawing.Size(144, 27);
            this.lbSellQuantity.Text = "К-во:";
            // 
            // frmPriceChecker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(318, 236);
            this.Controls.Add(this.lbSellQuantity);
            this.Controls.Add(this.lbSellPrice);
            this.Controls.Add(this.lbStockQuantity);
            this.Controls.Add(this.btSettings);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.lbAdvertisment);
            this.Controls.Add(this.lbStockPrice);
            this.Controls.Add(this.lbStockName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPriceChecker";
            this.Text = "Garvarix";
            this.Deactivate += new System.EventHandler(this.frmPriceChecker_Deactivate);
            this.Load += new System.EventHandler(this.frmPriceChecker_Load);
            this.Activated += new System.EventHandler(this.frmPriceChecker_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPriceChecker_Closing);
            this.ResumeLayout(false);
        }
    }
}
