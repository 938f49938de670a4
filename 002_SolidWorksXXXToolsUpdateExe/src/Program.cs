/*
 * Runs a windowless update check: it configures the shared Updater instance, points it at the
 * configured update URL or a local folder, starts the check, and keeps a message loop alive until
 * an updater event ends the process. Every handler calls Application.Exit, except the
 * check-complete handler, which exits only when no updates were found.
 */
using FSLib.App.SimpleUpdater;
using FSLib.App.SimpleUpdater.Defination;
using System;
using System.Windows.Forms;

namespace SolidWorksXXXToolsUpdateExe
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Updater updater = Updater.Instance;
            updater.UpdateError += Updater_UpdateError;//更新错误导致退出
            updater.NoUpdatesFound += updater_NoUpdatesFound;//无更新
            updater.UpdateCancelled += Updater_UpdateCancelled;//更新取消或远程服务器连接错误
            updater.CheckUpdateComplete += new EventHandler(Updater_CheckUpdateComplete);
            updater.NoUpdatesFound += updater_NoUpdatesFound;
            updater.UpdateCancelled += Updater_UpdateCancelled;
            updater.UpdateFinished += Updater_UpdateFinished;
            if (!string.IsNullOrWhiteSpace(Properties.Settings.Default.UpdateURL))
            {
                // Doubled braces leave a literal {0} after the base URL, giving a template such as
                // base address plus placeholder; a null file name becomes an empty string.
                Updater.CheckUpdateSimple($"{Properties.Settings.Default.UpdateURL}{{0}}", Properties.Settings.Default.UpdateFileName ?? "");
            }
            else
            {
                // A blank or whitespace URL falls back to a local folder template with
                // update_c.xml.
                Updater.CheckUpdateSimple(@"D:\Update Info\{0}", "update_c.xml");
            }
            updater.BeginCheckUpdateInProcess();
            // Run without a form keeps the process alive with no window; only the handlers below
            // end it.
            Application.Run();
        }

        private static void Updater_UpdateError(object sender, RouteEventArgs e)
        {
            Application.Exit();
        }

        private static void Updater_UpdateCancelled(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private static void Updater_UpdateFinished(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private static void Updater_CheckUpdateComplete(object sender, EventArgs e)
        {
            // Any other state leaves the loop running so the update continues.
            if ((sender as Updater).Context.CheckState == UpdateCheckState.NoUpdates)
            {
                Application.Exit();
            }
        }
        private static void updater_NoUpdatesFound(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
