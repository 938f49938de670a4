// A small working replacement of the updater library FSLib.App.SimpleUpdater, with only what
// the update program uses: it reads the update info, compares its Version with the running
// program's and downloads the files that it lists into the program's folder.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using FSLib.App.SimpleUpdater.Defination;

namespace FSLib.App.SimpleUpdater
{
    public enum UpdateCheckState { NoUpdates, HasUpdates }

    public class UpdateContext
    {
        public UpdateCheckState CheckState { get; set; }
    }

    public class Updater
    {
        private string templateUrl;
        private string xmlFileName;

        public static Updater Instance { get; } = new Updater();

        public UpdateContext Context { get; } = new UpdateContext();

        public event EventHandler<RouteEventArgs> UpdateError;
        public event EventHandler NoUpdatesFound;
        public event EventHandler UpdateCancelled;
        public event EventHandler CheckUpdateComplete;
        public event EventHandler UpdateFinished;

        // The template takes a file name for {0}: first the update info's, then each listed file's.
        public static void CheckUpdateSimple(string templateUrl, string xmlFileName)
        {
            Instance.templateUrl = templateUrl;
            Instance.xmlFileName = xmlFileName;
        }

        public void BeginCheckUpdateInProcess()
        {
            new Thread(CheckUpdate) { IsBackground = true }.Start();
        }

        private void CheckUpdate()
        {
            XElement info;
            Version version;
            try
            {
                info = XElement.Load(string.Format(templateUrl, xmlFileName));
                version = new Version((string)info.Attribute("Version"));
            }
            catch (Exception)
            {
                UpdateCancelled?.Invoke(this, EventArgs.Empty);
                return;
            }
            bool newer = version > Assembly.GetEntryAssembly().GetName().Version;
            Context.CheckState = newer ? UpdateCheckState.HasUpdates : UpdateCheckState.NoUpdates;
            CheckUpdateComplete?.Invoke(this, EventArgs.Empty);
            if (!newer)
            {
                NoUpdatesFound?.Invoke(this, EventArgs.Empty);
                return;
            }
            try
            {
                using (var client = new WebClient())
                {
                    foreach (var file in info.Elements("File"))
                    {
                        client.DownloadFile(string.Format(templateUrl, file.Value), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Value));
                    }
                }
            }
            catch (Exception)
            {
                UpdateError?.Invoke(this, new RouteEventArgs());
                return;
            }
            UpdateFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace FSLib.App.SimpleUpdater.Defination
{
    public class RouteEventArgs : EventArgs
    {
    }
}
