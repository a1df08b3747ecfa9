/*
 * Checks the kiosk end to end by queuing steps and then calling Run, which returns when the kiosk
 * closes. Values are captured into locals inside the steps, because the forms are gone by the time
 * the asserts run. Each test starts with no settings file, so a test without WriteSettings opens
 * in setup. Every action that shows a message box must be followed by Answer; otherwise the next
 * step never finds its form on top and the run times out.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace valdaNia.Tests
{
    public class PriceCheckerTest : FormsTest
    {
        [Fact]
        public void FirstStartOpensTheSetupDialogAndClosingItEndsTheProgram()
        {
            // Tag is read inside the step, while the dialog still exists.
            object mode = null;
            On<frmSettings>(f => { mode = f.Tag; Click(f, "btClose"); });
            Run();
            Assert.Equal(StartMode.smStartSetup, mode);
        }

        [Fact]
        public void SetupChecksThePathThenLoadsTheWorkingDatabases()
        {
            bool keyboard = false;
            string currentDB = null;
            // The path is checked in three stages. A database not named Login.gdb is refused
            // (Messages[0]), a missing file fails to connect (Messages[1]), and only then does
            // ChooseDatabase succeed (Messages[2]).
            On<frmSettings>(f => { Find(f, "tbLoginDBPath").Text = "localhost:" + Db + "/Shop.fdb"; Click(f, "btTestConnection"); });
            Answer();
            On<frmSettings>(f => { Find(f, "tbLoginDBPath").Text = "localhost:" + Db + "/Gone/Login.gdb"; Click(f, "btTestConnection"); });
            Answer();
            On<frmSettings>(f => Find(f, "tbLoginDBPath").Focus());
            On<frmSettings>(f => keyboard = ((InputPanel)typeof(frmSettings).GetField("ipKeyboard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Enabled);
            ChooseDatabase();
            // CurrentDB is read before closing; it shows that picking index 0 in ChooseDatabase
            // chose Shop.fdb.
            On<frmSettings>(f => { currentDB = Constants.CurrentDB; Click(f, "btClose"); });
            Run();
            Assert.Equal("Не е зададен път до системната база данни 'Login.gdb' или избраната база данни не е 'Login.gdb'!", Messages[0]);
            Assert.StartsWith("Не мога да се свържа със системната база данни!", Messages[1]);
            Assert.Equal("Базите данни са заредени успешно.", Messages[2]);
            Assert.True(keyboard);
            Assert.Equal(Db + "/Shop.fdb", currentDB);
        }

        [Fact]
        public void SetupListsTheWarehousesNotMarkedDeleted()
        {
            string[] warehouses = null;
            int objectID = -1;
            // Loading warehouses before any database is chosen fails, which gives Messages[0].
            On<frmSettings>(f => { ((TabControl)Find(f, "tcSettings")).SelectedIndex = 1; Click(f, "btLoadObjects"); });
            Answer();
            On<frmSettings>(f => ((TabControl)Find(f, "tcSettings")).SelectedIndex = 0);
            ChooseDatabase();
            On<frmSettings>(f => { ((TabControl)Find(f, "tcSettings")).SelectedIndex = 1; Click(f, "btLoadObjects"); });
            Answer();
            On<frmSettings>(f =>
            {
                ComboBox cb = (ComboBox)Find(f, "cbObjects");
                warehouses = new string[cb.Items.Count];
                for (int i = 0; i < cb.Items.Count; i++) warehouses[i] = cb.Items[i].ToString();
                // Index 1, "Склад Запад", sets CurrentObjectID to 2. The list holds two names
                // because warehouses marked deleted are left out.
                cb.SelectedIndex = 1;
                objectID = Constants.CurrentObjectID;
                Click(f, "btClose");
            });
            Run();
            Assert.StartsWith("Грешка при зареждане на складовете", Messages[0]);
            Assert.Equal(new[] { "Магазин Център", "Склад Запад" }, warehouses);
            Assert.Equal(2, objectID);
        }

        [Fact]
        public void SaveWarnsOfMissingChoicesThenWritesTheSettingsThatTheNextStartReads()
        {
            bool savedTooEarly = false;
            // The first save has no database chosen and the second has no warehouse, so each only
            // warns. savedTooEarly proves that neither of them wrote the file.
            On<frmSettings>(f => Click(f, "btSaveSettings"));
            Answer();
            ChooseDatabase();
            On<frmSettings>(f => { ((CheckBox)Find(f, "chbShowStockQuant")).Checked = true; Click(f, "btSaveSettings"); });
            Answer();
            On<frmSettings>(f => { savedTooEarly = File.Exists(Constants.SettingsFileName); ((TabControl)Find(f, "tcSettings")).SelectedIndex = 1; Click(f, "btLoadObjects"); });
            Answer();
            On<frmSettings>(f => { ((ComboBox)Find(f, "cbObjects")).SelectedIndex = 0; ((CheckBox)Find(f, "chbExitWithPass")).Checked = true; Click(f, "btSaveSettings"); });
            Answer();
            On<frmSettings>(f => Click(f, "btClose"));
            Run();
            Assert.False(savedTooEarly);
            Assert.Equal(new[] { "Изберете работната база данни от списъка.", "Базите данни са заредени успешно.",
                "Изберете обекта(склада) от който ще се показва количеството на стоката.", "Складовете са заредени успешно.",
                "Настройките са запаметени успешно." }, Messages);

            // A second Run in the same test starts a fresh kiosk, which reads the file that was
            // just saved.
            List<string[]> shown = new List<string[]>();
            Idle();
            Read(shown);
            On<frmPriceChecker>(f => f.Close());
            Run();
            // The quantity line is visible because ShowStockQuant was saved as checked.
            Assert.Equal("True", shown[0][5]);
            Assert.True(Constants.ExitWithPass);
            Assert.Equal(1, Constants.CurrentObjectID);
            Assert.Equal(Db + "/Shop.fdb", Constants.CurrentDB);
        }

        [Fact]
        public void ScansShowTheProductItsPricePerKgAndStockThenTheIdlePromptReturns()
        {
            List<string[]> shown = new List<string[]>();
            // Each shown row holds name, price, stock, price per kg, sold quantity and whether the
            // stock line is visible.
            WriteSettings("Shop.fdb", true, false);
            Idle();
            Scan(Cheese);
            Read(shown);
            Scan(Bread);
            Read(shown);
            Scan("123");
            Read(shown);
            Idle();
            Press("btExit");
            Run();
            // Cheese is sold by weight: 0.45 kg at 13 лв. per kg gives the 5.85 лв. price. The
            // decimals are written through the current culture so that the separator matches.
            Assert.Equal(new[] { "Сирене краве", 5.85m + " лв.", "Налично: " + 7.5m + " кг", "Цена за кг: 13 лв.", "К-во: " + 0.45m + " кг", "True" }, shown[0]);
            // Bread counts in pieces, so both kg lines stay empty.
            Assert.Equal(new[] { "Хляб Добруджа", 1.2m + " лв.", "Налично: 25 бр.", "", "", "True" }, shown[1]);
            // An unknown barcode shows the not-found text and blanks the other lines.
            Assert.Equal(new[] { "Стоката не е намерена!", "", "", "", "", "True" }, shown[2]);
        }

        [Fact]
        public void AWorkingDatabaseWithoutTheProcedureIsReportedAtEachScan()
        {
            // Login.gdb opens as a working database but lacks the procedure. Exactly two messages,
            // one per scan, show that nothing is reported at start.
            WriteSettings("Login.gdb", false, false);
            Idle();
            Scan(Bread);
            Answer();
            Scan(Bread);
            Answer();
            Press("btExit");
            Run();
            Assert.Equal(2, Messages.Count);
            Assert.Contains("Липсва процедура 'Get_Stock_By_Barcode'!", Messages[1]);
        }

        [Fact]
        public void AWorkingDatabaseThatCantBeOpenedIsReportedAtStartAndAtEachScan()
        {
            // The unopenable database is reported at start (Messages[0]), when the settings dialog
            // loads its warehouses (Messages[1]), when the kiosk reloads after the dialog closes
            // (Messages[2]), and at the scan (Messages[3]).
            WriteSettings("Gone.fdb", false, false);
            Answer();
            Press("btSettings");
            On<frmPass>(f => { Find(f, "tbPass").Text = "1234"; Click(f, "btOK"); });
            Answer();
            On<frmSettings>(f => Click(f, "btClose"));
            Answer();
            Scan(Bread);
            Answer();
            Press("btExit");
            Run();
            Assert.Contains("Gone.fdb", Messages[0]);
            Assert.StartsWith("Грешка при зареждане на складовете", Messages[1]);
            Assert.Contains("Gone.fdb", Messages[2]);
            Assert.StartsWith("Непозната грешка: ", Messages[3]);
        }

        [Fact]
        public void SettingsNeedThePasswordAndTheKioskReloadsThemOnClose()
        {
            string[] chosen = null;
            List<string[]> shown = new List<string[]>();
            WriteSettings("Shop.fdb", true, false);
            Idle();
            Press("btSettings");
            // After a wrong password, the same password dialog stays open for the next attempt.
            On<frmPass>(f => { Find(f, "tbPass").Text = "4321"; Click(f, "btOK"); });
            Answer();
            On<frmPass>(f => { Find(f, "tbPass").Text = "1234"; Click(f, "btOK"); });
            On<frmSettings>(f =>
            {
                chosen = new[] { Text(f, "cbDatabases"), Text(f, "cbObjects") };
                ((CheckBox)Find(f, "chbShowStockQuant")).Checked = false;
                Click(f, "btSaveSettings");
            }, f => ((ComboBox)Find(f, "cbObjects")).SelectedIndex >= 0);
            Answer();
            // Testing the connection reloads the databases, which gives the third message.
            On<frmSettings>(f => Click(f, "btTestConnection"));
            Answer();
            // The kiosk rereads the saved settings on close, so the next scan shows the stock line
            // hidden.
            On<frmSettings>(f => Click(f, "btClose"));
            Scan(Bread);
            Read(shown);
            Press("btExit");
            Run();
            Assert.Equal(new[] { "Грешна парола!", "Настройките са запаметени успешно.", "Базите данни са заредени успешно." }, Messages);
            Assert.Equal(new[] { "Магазин", "Магазин Център" }, chosen);
            Assert.Equal("Хляб Добруджа", shown[0][0]);
            Assert.Equal("False", shown[0][5]);
        }

        [Fact]
        public void CancelledPasswordReturnsToScanning()
        {
            List<string[]> shown = new List<string[]>();
            WriteSettings("Shop.fdb", false, false);
            Idle();
            Press("btSettings");
            // Cancelling leaves the settings untouched, and scanning goes on.
            On<frmPass>(f => Click(f, "btCancel"));
            Scan(Cheese);
            Read(shown);
            Press("btExit");
            Run();
            Assert.Equal("Сирене краве", shown[0][0]);
        }

        [Fact]
        public void ExitWithoutThePasswordSettingEndsTheProgramAndClosesTheConnection()
        {
            WriteSettings("Shop.fdb", false, false);
            Idle();
            Press("btExit");
            Run();
            // The state is read after Run but before the test's Dispose, so the closed connection
            // is the kiosk's own doing on exit.
            Assert.Equal(System.Data.ConnectionState.Closed, Constants.FBConn.State);
        }

        [Fact]
        public void ExitWithThePasswordSettingAsksForIt()
        {
            object mode = null;
            List<string[]> shown = new List<string[]>();
            WriteSettings("Shop.fdb", false, true);
            Idle();
            Press("btExit");
            // Cancelling the exit password keeps the kiosk running; the later scan and the second
            // exit with the right password show this.
            On<frmPass>(f => { mode = f.Tag; Click(f, "btCancel"); });
            Scan(Bread);
            Read(shown);
            Press("btExit");
            On<frmPass>(f => { Find(f, "tbPass").Text = "1234"; Click(f, "btOK"); });
            Run();
            Assert.Equal(PassMode.pmExit, mode);
            Assert.Equal("Хляб Добруджа", shown[0][0]);
        }
    }
}
