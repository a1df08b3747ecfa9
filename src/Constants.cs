using System.IO;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace valdaNia
{
    // Настройките и връзката с базата данни, общи за формите
    public static class Constants
    {
        public static string RemoteMachine = string.Empty;
        public static string LoginDBPath = string.Empty;
        public static string CurrentDB = string.Empty;
        public static int CurrentObjectID = -1;
        public static bool ShowStockQuant = false;
        public static bool ExitWithPass = false;

        /// <summary>
        /// The settings file lies beside the program's .exe.
        /// </summary>
        public static CSettings SettingsFile = null;
        public static string SettingsFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Settings.ini");

        public static FbConnection FBConn = null;
    }
}
