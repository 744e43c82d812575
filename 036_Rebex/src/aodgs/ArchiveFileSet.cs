/*
 * Builds the file set for a ZIP archive operation by turning the operation into a transfer action
 * for the base class's qhzdk, and takes the remaining settings from ZipArchiveOptions.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace aodgs {
	
	internal class ArchiveFileSet: farro {
		
		private ZipArchiveOptions options = null;
		
		public ArchiveFileSet(FileSet deprecatedFiles) : base(deprecatedFiles) {
			
		}

		public ArchiveFileSet(ZipArchiveOptions options, string searchPattern, TraversalMode mode, ArchiveOperation operation, bool isAbsolutePath) : base(isAbsolutePath) {
			this.options = options;

			// Add becomes Uploading, Extract becomes Downloading, Delete becomes Deleting and
			// GetItems becomes Listing; any other value throws a ZipException flagged as an
			// internal error.
			switch (operation) {
				case ArchiveOperation.Add: {
					qhzdk(searchPattern, mode, TransferAction.Uploading);
					break;
				}
				
				case ArchiveOperation.Extract: {
					qhzdk(searchPattern, mode, TransferAction.Downloading);
					break;
				}
				
				case ArchiveOperation.Delete: {
					qhzdk(searchPattern, mode, TransferAction.Deleting);
					break;
				}
				
				case ArchiveOperation.GetItems: {
					qhzdk(searchPattern, mode, TransferAction.Listing);
					break;
				}
				
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			
			// Case sensitivity is copied from options after qhzdk has run.
			rhgue.IsCaseSensitive = options.atmtk;
		}

		/// <summary>
		/// Both overrides read the options stored by the second constructor.
		/// </summary>
		protected override char[] wcdgn => options.kiqom;

		protected override string ozxjm => options.kredb;
	}
}
