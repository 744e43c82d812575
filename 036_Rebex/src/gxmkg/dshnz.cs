/*
 * Describes a source location inside an archive for the transfer engine. The four-argument
 * constructor maps the archive operation to the matching transfer action, passes the path and
 * traversal mode to the base class, and copies the rkais setting onto base state. The two
 * overridden properties then supply separator characters from the stored settings.
 */
using wxlup = bovsh.qqxew;
using vyoqn = Rebex.IO.TraversalMode;
using hjwht = Rebex.IO.Compression.ArchiveOperation;
using ohgxq = Rebex.IO.Compression.ZipException;
using sycyk = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    internal class dshnz : xcjln {

        private wxlup archiveSettings;

		public dshnz(scxif context) : base(context) {
		}

        /// <summary>
        /// The separator overrides read archiveSettings, which only this constructor assigns.
        /// </summary>
        public dshnz(wxlup settings, string path, vyoqn mode, hjwht operation) : base(null) {
            archiveSettings = settings;

            switch (operation) {
                case hjwht.Add:
                    base.sfojs(path, mode, Rebex.IO.TransferAction.Uploading);
                    break;
                case hjwht.Extract:
                    base.sfojs(path, mode, Rebex.IO.TransferAction.Downloading);
                    break;
                case hjwht.Delete:
                    base.sfojs(path, mode, Rebex.IO.TransferAction.Deleting);
                    break;
                case hjwht.GetItems:
                    base.sfojs(path, mode, Rebex.IO.TransferAction.Listing);
                    break;
                default:
                    // Any operation other than the four handled values throws here, before rkais
                    // is copied.
                    throw new ohgxq("Invalid operation ID.", sycyk.InternalError);
            }

            // This runs after sfojs, so the copied value is not in place while sfojs runs.
            base.akoyj.eqfsz = settings.rkais;
        }

        protected override char[] pyyqe {
            get {
                return archiveSettings.SeparatorChars;
            }
        }

        protected override string lscto {
            get {
                return archiveSettings.DirectorySeparator;
            }
        }
    }
}
