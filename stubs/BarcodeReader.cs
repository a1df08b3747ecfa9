// Stand-in for the Symbol barcode reader of the Windows CE handheld and for the CS_BarcodeSample1
// wrapper around it. Each line on the program's standard input is one scanned barcode: while a
// read is started, it reaches the attached read handler on the thread that started the reader, as
// the device's notification does. A line that comes while no read is started waits for the next
// StartRead. The reader is always enabled and reports no status.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Symbol
{
    public enum Results
    {
        SUCCESS,
        CANCELED,
        E_SCN_DEVICEFAILURE,
        E_SCN_READERCONNECTIONLOST
    }
}

namespace Symbol.Barcode
{
    public enum States
    {
        ENABLED,
        DISABLED
    }

    public class BarcodeStatus
    {
        public States State = States.ENABLED;
    }

    public class ReaderData
    {
        public Symbol.Results Result;
        public string Text;
    }

    public class Reader
    {
        internal ReaderData Data = null;

        public ReaderData GetNextReaderData()
        {
            return Data;
        }

        public BarcodeStatus GetNextStatus()
        {
            return new BarcodeStatus();
        }
    }
}

namespace CS_BarcodeSample1
{
    public class API
    {
        // Lines read from standard input and not yet delivered, and the API whose read is started
        private static readonly List<string> Lines = new List<string>();
        private static API Reading = null;
        private static Thread InputThread = null;

        private Symbol.Barcode.Reader MyReader = null;
        private Control Notifier = null;
        private EventHandler ReadNotify = null;

        public Symbol.Barcode.Reader Reader
        {
            get { return MyReader; }
        }

        public bool InitReader()
        {
            Notifier = new Control();
            Notifier.CreateControl();
            MyReader = new Symbol.Barcode.Reader();
            lock (Lines)
                if (InputThread == null)
                {
                    InputThread = new Thread(ReadInput);
                    InputThread.IsBackground = true;
                    InputThread.Start();
                }
            return true;
        }

        // After TermReader the calls below do nothing.
        public void StartRead(bool toggleSoftTrigger)
        {
            lock (Lines)
            {
                if (MyReader == null) return;
                Reading = this;
                Dispatch();
            }
        }

        public void StopRead()
        {
            lock (Lines)
                if (Reading == this) Reading = null;
        }

        public void AttachReadNotify(EventHandler AHandler)
        {
            ReadNotify = AHandler;
        }

        public void AttachStatusNotify(EventHandler AHandler)
        {
        }

        public void DetachReadNotify()
        {
            ReadNotify = null;
        }

        public void DetachStatusNotify()
        {
        }

        public void TermReader()
        {
            StopRead();
            MyReader = null;
        }

        // The read in progress ends with the first waiting line. Called under the lock.
        private static void Dispatch()
        {
            if (Reading == null || Lines.Count == 0) return;
            API api = Reading;
            string line = Lines[0];
            Lines.RemoveAt(0);
            Reading = null;
            api.Notifier.BeginInvoke((MethodInvoker)delegate { api.Deliver(line); });
        }

        private void Deliver(string ALine)
        {
            if (ReadNotify == null || MyReader == null)
            {
                // Stopped before the line arrived: it waits for the next read.
                lock (Lines)
                {
                    Lines.Insert(0, ALine);
                    Dispatch();
                }
                return;
            }
            MyReader.Data = new Symbol.Barcode.ReaderData();
            MyReader.Data.Result = Symbol.Results.SUCCESS;
            MyReader.Data.Text = ALine;
            ReadNotify(this, EventArgs.Empty);
        }

        // Console.In is read anew after its end, so that a test can set another one.
        private static void ReadInput()
        {
            while (true)
            {
                string line = Console.In.ReadLine();
                if (line == null)
                {
                    Thread.Sleep(100);
                    continue;
                }
                lock (Lines)
                {
                    Lines.Add(line.Trim());
                    Dispatch();
                }
            }
        }
    }

    public static class Resources
    {
        public static string GetString(string AName)
        {
            return AName == "AppExitMsg" ? "Баркод четецът не може да бъде стартиран. Програмата ще бъде затворена." : AName;
        }
    }
}
