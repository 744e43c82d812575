using Rebex.IO;
using Rebex.IO.Compression;
using System.Collections.Generic;
using System.IO;

namespace elsario
{
	/// <summary>
	/// Represents a file set operation on a ZIP archive.
	/// </summary>
	internal class kvvyl : mubvb
	{
		#region Construction

		/// <param name="fileSet">File set with directories to process.</param>
		public kvvyl(FileSet fileSet)
			: base(fileSet)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="kvvyl"/> class.
		/// </summary>
		/// <exception cref="ZipException">
		/// <paramref name="operationType"/> is not a supported operation.
		/// </exception>
		public kvvyl(ZipArchiveOptions zipOptions, string baseDirectory, TraversalMode traversalMode, ArchiveOperation operationType, bool isAsync)
			: base(isAsync)
		{
			// Stored before the switch so the overridden properties, which read these options,
			// have a value even if a base call reaches them during setup.
			this.zipOptions = zipOptions;

			// Each archive operation maps onto a transfer action: adding is an upload into the
			// archive, extracting a download out of it.
			switch (operationType)
			{
				case ArchiveOperation.Add:
					this.zjtzr(baseDirectory, traversalMode, TransferAction.Uploading); break;
				case ArchiveOperation.Extract:
					this.zjtzr(baseDirectory, traversalMode, TransferAction.Downloading); break;
				case ArchiveOperation.Delete:
					this.zjtzr(baseDirectory, traversalMode, TransferAction.Deleting); break;
				case ArchiveOperation.GetItems:
					this.zjtzr(baseDirectory, traversalMode, TransferAction.Listing); break;
				// Any value outside the four handled operations is treated as an internal error
				// rather than a bad argument.
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// Set after zjtzr so the case sensitivity from the options applies to the set it
			// prepared.
			this.scaff.IsCaseSensitive = zipOptions.eophd;
		}
		#endregion
		#region Overrides

		/// <summary>
		/// Gets the characters supplied by the archive options.
		/// </summary>
		protected override char[] isyqt { get { return this.zipOptions.dymuy; } }

		/// <summary>
		/// Gets the string supplied by the archive options.
		/// </summary>
		protected override string odrgw { get { return this.zipOptions.sprnl; } }
		#endregion
		#region Fields

		private ZipArchiveOptions zipOptions;
		#endregion
	}
}
