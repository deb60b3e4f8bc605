using System;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;

namespace Telmetec.ThreadUpdate {
    /// <summary>
    /// Checks once, on a background thread, whether the executable on the update server is newer
    /// than the local one, and signals it through IsNewUpdate.
    /// </summary>
    public class cls_ThreadUpdate {

        #region Events procedures.
        /// <summary>
        /// Occurs when a newer version of the executable is available.
        /// </summary>
        public event IsNewUpdateHandler IsNewUpdate;
        public delegate void IsNewUpdateHandler(object sender, PropertyUpdateEventArgs e);
        /// <summary>
        /// Raises the IsNewUpdate event.
        /// </summary>
        /// <param name="e">A PropertyUpdateEventArgs that contains the event data.</param>
        protected virtual void OnIsNewUpdate(object sender, PropertyUpdateEventArgs e) {

            // Créer une copie temporaire avant de tenter de la
            // lancer pour éviter une race condition si le dernier
            // subscriber annule sa souscription après le test
            // nulllitéde l'event mais avant son appel.

            IsNewUpdateHandler handler = this.IsNewUpdate;
            // Le test de nullité de l'event doit se faire avant l'appel del'event
            if (handler != null) {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Carries the server's last-modified date together with the local executable's timestamps,
        /// so a subscriber can compare them itself.
        /// </summary>
        public class PropertyUpdateEventArgs : EventArgs {
            /// <summary>
            /// Last modification date of the available update.
            /// </summary>
            public DateTime dtNew { get; internal set; }
            public DateTime dtExeCreated { get; internal set; }
            public DateTime dtExeLastAccess { get; internal set; }
            public DateTime dtExeLastWrite { get; internal set; }
        } // End-PropertyUpdateEventArgs

        private string _my_AppName;

        private ToolStripMenuItem _my_MenuItem;

        #endregion

        // Create a thread
        Thread _my_Thread;


        /// <summary>
        /// Creates the thread that checks for a newer version.
        /// </summary>
        public cls_ThreadUpdate(ToolStripMenuItem this_MenuItem) {

            this._my_MenuItem = this_MenuItem;

            // The thread executes ThreadRunning when it is started.
            this._my_Thread = new Thread(new ThreadStart(this.ThreadRunning));
        }
        /// <summary>
        /// Runs on the worker thread, so IsNewUpdate subscribers are called off the UI thread and
        /// must marshal any control access themselves.
        /// </summary>
        private void ThreadRunning() {

            string sTarget;
            sTarget = @"http://app.updates.example/" + Globals.My.App.Name + "/ftp/" +
                Globals.My.App.Name + ".exe";

            try {
                // HEAD fetches only the headers, so the LastModified date is read without
                // downloading the executable.
                var req = (HttpWebRequest)HttpWebRequest.Create(sTarget);
                req.Method = "HEAD";

                var resp = (HttpWebResponse)req.GetResponse();
                PropertyUpdateEventArgs oArgs = new PropertyUpdateEventArgs();
                oArgs.dtNew = resp.LastModified;
                resp.Close();
                oArgs.dtExeCreated = Globals.My.App.FileInfoExe.CreationTime;
                oArgs.dtExeLastAccess = Globals.My.App.FileInfoExe.LastAccessTime;
                oArgs.dtExeLastWrite = Globals.My.App.FileInfoExe.LastWriteTime;
                // A newer version is signalled only when the server date is strictly later than
                // the local last-write time; an equal date raises nothing.
                if (DateTime.Compare(oArgs.dtNew, oArgs.dtExeLastWrite) > 0 ) {
                    // Raised through OnIsNewUpdate, which skips it when nobody subscribed.
                    OnIsNewUpdate(this, oArgs);
                }
            }
            catch (System.Exception)
            {
                // l'url n'est pas valide des lors aucune mise à jour n'est possible.
            }

        }

        /// <summary>
        /// Starts the thread, putting it into the Runnable state.
        /// </summary>
        public void Run() {
            // A Thread can be started only once, so a second call to Run throws instead of
            // checking again.
            this._my_Thread.Start();
        }

    }
}
