/*
 * Exposes a command through the shared command interface, with fixed name, description and
 * revision strings. Execute takes the SolidWorks instance from its first argument and shows any
 * exception from its guarded block in a SolidWorks message box.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using XXXCommand_Shared;

namespace XXXCommand_Demo
{
    public class XXXCommandDemo : IXXXCommand
    {
        public string CmdName
        {
            get { return "命令名称"; }
        }

        public string CmdDescription
        {
            get { return "命令描述"; }
        }

        public string CmdRevision
        {
            get { return "0.0.1"; }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// XXXCommand_Shared.dll NuGet包将创建
        /// Execute XXXCommandDemo.dll 的默认执行方法
        /// </summary>
        /// <param name="args"> 包含SolidWorks实例的数组</param>
        public void Execute(object[] args)
        {
            //获取SW实例对象
            var swApp = args[0] as SldWorks;
            // A first argument that is not a SldWorks object comes out null from the cast, so the
            // method returns without any message.
            if (swApp is null)
            {
                return;
            }

            try
            {
            }
            catch (Exception e)
            {
                // Shows the stack trace, not the exception message, with a stop icon and an OK
                // button.
                swApp.SendMsgToUser2(e.StackTrace, (int)swMessageBoxIcon_e.swMbStop, (int)swMessageBoxBtn_e.swMbOk);
            }
        }
    }
}
