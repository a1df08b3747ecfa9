using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace valdaNia.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would. Each step waits for its form to be the top one
    /// and then runs from a timer, so that steps also run inside modal dialogs and message boxes.
    /// The databases are the ones run.sh creates in tests/db from stubs/.
    /// </summary>
    public abstract class FormsTest : IDisposable
    {
        protected static readonly string Db = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../db"));
        protected const string Bread = "3800001000014", Cheese = "3800001000021";
        protected const string IdlePrompt = "За проверка на цена моля, сканирайте баркода...";
        protected readonly List<string> Messages = new List<string>();
        private readonly List<Func<Action>> steps = new List<Func<Action>>();
        private readonly Timer timer = new Timer();
        private readonly Control invoker = new Control();
        private bool pending;
        private Form seen;
        private readonly Stopwatch seenFor = new Stopwatch();
        private readonly Stopwatch watch = Stopwatch.StartNew();
        private Exception error;
        private readonly System.Threading.ThreadExceptionEventHandler crash;

        protected FormsTest()
        {
            File.Delete(Constants.SettingsFileName);
            Constants.FBConn = null;
            // The reader stand-in must not wait on the test host's own standard input.
            Console.SetIn(new StringReader(""));
            invoker.CreateControl();
            // An exception that escapes the program's event handlers ends the test, as it ends the program.
            crash = (s, e) => Fail(e.Exception);
            Application.ThreadException += crash;
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // After a failure each tick closes the top form, until the kiosk's has closed. A form
                // that is not modal is disposed as well, as Mono may refuse to close it.
                if (error != null)
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    top?.Close();
                    if (top != null && !top.Modal) top.Dispose();
                    return;
                }
                // The step runs from the message loop, not from the tick: a modal dialog that it
                // opens then still gets ticks.
                Action act = pending ? null : Next();
                if (act == null) return;
                pending = true;
                invoker.BeginInvoke((Action)delegate
                {
                    pending = false;
                    try { act(); }
                    catch (Exception e) { Fail(e); }
                });
            };
            timer.Start();
        }

        private Action Next()
        {
            try
            {
                if (watch.Elapsed.TotalSeconds > 30)
                    throw new TimeoutException(steps.Count + " steps left");
                Action act = steps.Count > 0 ? steps[0]() : null;
                if (act != null) steps.RemoveAt(0);
                return act;
            }
            catch (Exception e)
            {
                Fail(e);
                return null;
            }
        }

        // Ends the steps; the ticks then close the forms.
        private void Fail(Exception e)
        {
            error = error ?? e;
            steps.Clear();
        }

        public void Dispose()
        {
            Application.ThreadException -= crash;
            timer.Dispose();
            invoker.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Dispose();
            Constants.FBConn?.Close();
        }

        protected static void WriteSettings(string currentDB, bool showStockQuant, bool exitWithPass)
        {
            File.WriteAllLines(Constants.SettingsFileName, new[] { "[Settings]", "RemoteMachine=localhost",
                "LoginDBPath=" + Db + "/Login.gdb", "CurrentDB=" + Db + "/" + currentDB, "CurrentObjectID=1",
                "ShowStockQuant=" + showStockQuant, "ExitWithPass=" + exitWithPass });
        }

        /// <summary>Runs the kiosk as Program.Main does, until it closes.</summary>
        protected void Run()
        {
            Application.Run(new frmPriceChecker());
            if (error != null) throw new Exception("a step failed", error);
            Assert.Empty(steps);
        }

        /// <summary>
        /// Runs act on the top form once it is a T and ready says so, and has been active for 0.3 s
        /// as for a user: the window manager's activation events then have come.
        /// </summary>
        protected void On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            steps.Add(() =>
            {
                T f = Application.OpenForms.Cast<Form>().LastOrDefault() as T;
                if (f == null || !f.Visible || Form.ActiveForm != f) return null;
                if (f != seen) { seen = f; seenFor.Restart(); }
                return seenFor.ElapsedMilliseconds >= 300 && (ready == null || ready(f)) ? () => act(f) : (Action)null;
            });
        }

        /// <summary>Presses a button of the kiosk.</summary>
        protected void Press(string button)
        {
            On<frmPriceChecker>(f => Click(f, button));
        }

        /// <summary>Closes the next message box and keeps its text in Messages.</summary>
        protected void Answer()
        {
            On<Form>(f => { Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); f.Close(); },
                f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>The setup dialog's steps up to a chosen working database.</summary>
        protected void ChooseDatabase()
        {
            On<frmSettings>(f => { Find(f, "tbLoginDBPath").Text = "localhost:" + Db + "/Login.gdb"; Click(f, "btTestConnection"); });
            Answer();
            On<frmSettings>(f => ((ComboBox)Find(f, "cbDatabases")).SelectedIndex = 0);
        }

        /// <summary>Waits for the kiosk's idle prompt.</summary>
        protected void Idle()
        {
            On<frmPriceChecker>(f => { }, f => Text(f, "lbStockName") == IdlePrompt);
        }

        /// <summary>Feeds one barcode to the reader stand-in and waits until the kiosk shows something else or a message.</summary>
        protected void Scan(string barcode)
        {
            string before = null;
            On<frmPriceChecker>(f => { before = Text(f, "lbStockName") + Text(f, "lbStockPrice"); Console.SetIn(new StringReader(barcode + "\n")); });
            On<Form>(f => { }, f => f.GetType().Name == "MessageBoxForm" || (f is frmPriceChecker && Text(f, "lbStockName") + Text(f, "lbStockPrice") != before));
        }

        /// <summary>What the kiosk shows: its five lines, and whether the quantity line is visible.</summary>
        protected void Read(List<string[]> shown)
        {
            On<frmPriceChecker>(f => shown.Add(new[] { Text(f, "lbStockName"), Text(f, "lbStockPrice"), Text(f, "lbStockQuantity"),
                Text(f, "lbSellPrice"), Text(f, "lbSellQuantity"), Find(f, "lbStockQuantity").Visible.ToString() }));
        }

        protected static Control Find(Control f, string name)
        {
            return f.Controls.Find(name, true)[0];
        }

        protected static string Text(Control f, string name)
        {
            return Find(f, name).Text;
        }

        protected static void Click(Control f, string name)
        {
            ((Button)Find(f, name)).PerformClick();
        }
    }
}
