/*
 * Entry classes for the settings form's combo boxes, whose ToString gives the text shown, plus two
 * mode enums; StartMode is read from the form's Tag.
 */
namespace valdaNia
{
    // Работна база данни от системната база
    public class TDatabases
    {
        public string Path;
        public string Alias;

        public TDatabases()
        {
        }

        /// <summary>
        /// cbDatabases shows Alias, while Path is what gets saved as the current database.
        /// </summary>
        public override string ToString()
        {
            return Alias;
        }
    }

    // Обект (склад)
    public class TObjects
    {
        public int ID;
        public string Name;

        public TObjects()
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public enum PassMode
    {
        pmSettings,
        pmExit
    }

    public enum StartMode
    {
        smStartNormal,
        smStartSetup
    }
}
