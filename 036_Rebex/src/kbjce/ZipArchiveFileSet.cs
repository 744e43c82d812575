/*
 * Adapts a file set to ZIP archive work: one constructor turns an archive operation into a
 * transfer action and stores options that the two overridden properties read.
 */
using Rebex;
using Rebex.Security.Certificates;
using Rebex.IO.Compression;
using Rebex.IO;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace kbjce {
	class ZipArchiveFileSet : awgtb {
		public ZipArchiveFileSet(FileSet fileset)
			: base(fileset) {

		}

		public ZipArchiveFileSet(ZipArchiveOptions options, string root, TraversalMode mode, ArchiveOperation operation) 
			: base(null) {

			archiveOptions = options;

			// Each known operation maps to one transfer action; any other value throws a
			// ZipException marked as an internal error.
			switch (operation) {
				case ArchiveOperation.Add:
					vguar(root, mode, TransferAction.Upload);
					break;
                case ArchiveOperation.Extract:
					vguar(root, mode, TransferAction.Download);
					break;
                case ArchiveOperation.Delete:
					vguar(root, mode, TransferAction.Delete);
					break;
                case ArchiveOperation.GetItems:
					vguar(root, mode, TransferAction.GetList);
					break;
                default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// Set after the switch, so an invalid operation throws before case sensitivity is
			// applied.
			mktno.IsCaseSensitive = options.qgykm;
		}

		protected override char[] vfgub {
			get { return archiveOptions.vklng; }
		}

		protected override string uwdxf {
			get { return archiveOptions.oabqp; }
		}

		private ZipArchiveOptions archiveOptions;
	}
}
