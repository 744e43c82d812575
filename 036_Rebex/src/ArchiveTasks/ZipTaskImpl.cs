using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace ArchiveTasks
{
	/// <summary>
	/// Internal: Task implementation wrapper for ZipArchive class.
	/// </summary>
	internal class ZipTaskImpl : TaskImplBase
	{
		/// <summary>
		/// Set only by the path-based constructor. The file-set constructor leaves it unassigned,
		/// so the overrides below depend on which constructor built the object.
		/// </summary>
		private Rebex.IO.Compression.ZipArchiveOptions archiveOptions;
		/// <summary>
		/// Initialises TaskImpl for the given file set.
		/// </summary>
		/// <param name="fileSet">Files and Folders to be added/extracted/deleted.</param>
		public ZipTaskImpl(Rebex.IO.FileSet fileSet)
			: base(fileSet)
		{ 
		}

		/// <summary>
		/// Initialises TaskImpl for an operation where <b>path</b> argument takes place.
		/// </summary>
		/// <param name="options">Options on ZIP archive.</param>
		/// <param name="path">Path in ZIP archive that will be affected.</param>
		/// <param name="traversalMode">Traversal mode.</param>
		/// <param name="operation">Operation that executes the task.</param>
		/// <param name="isSynchronous">Indicates whether should operation run synchronously or not?</param>
		public ZipTaskImpl(Rebex.IO.Compression.ZipArchiveOptions options, string path, Rebex.IO.TraversalMode traversalMode, Rebex.IO.Compression.ArchiveOperation operation, bool isSynchronous)
			: base(isSynchronous)
		{
			archiveOptions = options;
			// Each archive operation maps to one transfer action for the same path and traversal
			// mode. Any other value throws a ZipException marked as an internal error.
			switch (operation)
			{
				case Rebex.IO.Compression.ArchiveOperation.Add:
					AddPath(path, traversalMode, Rebex.IO.TransferAction.Uploading);
					break;
				case Rebex.IO.Compression.ArchiveOperation.Extract:
					AddPath(path, traversalMode, Rebex.IO.TransferAction.Downloading);
					break;
				case Rebex.IO.Compression.ArchiveOperation.Delete:
					AddPath(path, traversalMode, Rebex.IO.TransferAction.Deleting);
					break;
				case Rebex.IO.Compression.ArchiveOperation.GetItems:
					AddPath(path, traversalMode, Rebex.IO.TransferAction.Listing);
					break;
				default:
					throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			// Case sensitivity is taken from the options and applied to the transfer after the
			// path has been added.
			transfer.IsCaseSensitive = options.IsCaseSensitive;
		}

		/// <summary>
		/// Read from the options on every access rather than copied, so later changes to the
		/// options are seen.
		/// </summary>
		protected override char[] SeparatorChars
		{
			get
			{
				return archiveOptions.SeparatorChars;
			}
		}

		protected override string Password
		{
			get
			{
				return archiveOptions.Password;
			}
		}
	}
}
