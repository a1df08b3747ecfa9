// Stand-in for the on-screen keyboard of Windows CE (Microsoft.WindowsCE.Forms.InputPanel): there
// is no such keyboard here, so it only keeps whether it is enabled.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
