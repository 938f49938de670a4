// A plain stand-in for SolidWorks and its interop assemblies, so that a command can run
// outside the CAD host: it holds only what the project calls.
using System;

namespace SolidWorks.Interop.sldworks
{
    public class SldWorks
    {
        // Writes the message to the console in place of SolidWorks' message box.
        public void SendMsgToUser2(string message, int icon, int buttons)
        {
            Console.WriteLine(message);
        }
    }
}

namespace SolidWorks.Interop.swconst
{
    public enum swMessageBoxIcon_e { swMbStop }

    public enum swMessageBoxBtn_e { swMbOk }
}
