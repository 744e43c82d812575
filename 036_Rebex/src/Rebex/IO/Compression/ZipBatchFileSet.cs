using Rebex.IO.Compression;

using Rebex.IO;

namespace Rebex.IO.Compression
{
	/// <summary>Batch file set for ZIP service</summary>
	internal class ZipBatchFileSet : Rebex.IO.BatchFileSet
	{
		/// <summary>initializes an instance of <b>ZipBatchFileSet</b></summary>
		/// <param name="set">existing FileSet</param>
		public ZipBatchFileSet(FileSet set)
			: base(set)
		{
			// With this constructor the options stay null, so RemoteDirectorySeparators and
			// RemoteRootPath throw NullReferenceException if they are read.
			_options = (null);
		}

		/// <summary>initializes an instance of <b>ZipBatchFileSet</b></summary>
		/// <param name="options">archive options</param>
		/// <param name="pathOrMask">path or mask</param>
		public ZipBatchFileSet(ZipArchiveOptions options, string pathOrMask, TraversalMode mode, ArchiveOperation operation, bool fromOldApi)
			: base(fromOldApi)
		{
			this._options = options;

			// Each archive operation maps to a transfer action: Add goes from the local disk into
			// the archive and Extract the other way, so the archive is the remote side.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.Initialize(pathOrMask, mode, TransferAction.UploadDownload);
					break;
				case ArchiveOperation.Extract:
					base.Initialize(pathOrMask, mode, TransferAction.DownloadUpload);
					break;
				case ArchiveOperation.Delete:
					base.Initialize(pathOrMask, mode, TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					base.Initialize(pathOrMask, mode, TransferAction.List);
					break;
				default:
					// Any other value throws as an internal error, before options are applied.
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// The archive options decide whether mask matching is case sensitive.
			base.Set.IsCaseSensitive = options.CaseSensitive;
		}

		/// <summary>
		/// gets reference to list containing valid directory separators
		/// </summary>
		protected override char[] RemoteDirectorySeparators
		{
			get
			{
				return this._options.DirectorySeparators;	
			}
		}

		/// <summary>
		/// gets reference to string containing path to the root directory
		/// </summary>
		protected override string RemoteRootPath
		{
			get
			{
				return this._options.RootPath;
			}
		}

		private ZipArchiveOptions _options;
	}
}
