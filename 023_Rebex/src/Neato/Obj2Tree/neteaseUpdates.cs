/*
 * Holds update settings as boolean flags plus startup and shutdown modes, with defaults set by the
 * constructor.
 */
namespace Neato.Obj2Tree
{
    internal class neteaseUpdates
    {
        internal bool Downloading { get; set; }
        public bool UpdatesON { get; set; }
        public bool CheckOnce { get; set; }
        public bool Verbose { get; set; }
        public bool Debugging { get; set; }
        public UpdateMode StartupMode { get; set; }
        public UpdateMode ShutdownMode { get; set; }
        /// <summary>
        /// Downloading, UpdatesON and Debugging are not set here, so they stay false.
        /// </summary>
        internal neteaseUpdates()
        {
            CheckOnce = true;
            Verbose = true;
            StartupMode = UpdateMode.Automatic;
            ShutdownMode = UpdateMode.Manual;
        }
    }
}
