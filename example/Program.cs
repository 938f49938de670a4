// Does the part of the SolidWorks tools add-in that loads a command and runs it.
using System;
using SolidWorks.Interop.sldworks;
using XXXCommand_Demo;
using XXXCommand_Shared;

static class Program
{
    static void Main()
    {
        using (IXXXCommand command = new XXXCommandDemo())
        {
            Console.WriteLine($"{command.CmdName} {command.CmdRevision}: {command.CmdDescription}");
            command.Execute(new object[] { new SldWorks() });
        }
    }
}
