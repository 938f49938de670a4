/*
 * Disposable command: three text properties and Execute taking an object array.
 */
using System;

namespace XXXCommand_Shared
{
    public interface IXXXCommand : IDisposable
    {
        string CmdName { get; }

        string CmdDescription { get; }

        string CmdRevision { get; }

        void Execute(object[] args);
    }
}
