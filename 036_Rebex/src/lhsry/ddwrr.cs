/*
 * Sets up a single archive transfer command: the options constructor turns the requested archive
 * operation into a transfer action, passes it with the mask and traversal mode to the base class,
 * and copies case sensitivity from the options.
 */
using System;

using Rebex.IO;
using Rebex.IO.Compression;

namespace lhsry
{
	/// <summary>
	/// Single archive transfer class.
	/// </summary>
	internal class ddwrr : woatl
	{
		/// <summary>
		/// Set only by the options constructor; the FileSet constructor leaves it null.
		/// </summary>
		private ZipArchiveOptions options;

		public ddwrr(FileSet list) : base(list)
		{

		}

		/// <summary>
		/// Initializes new instance of command.
		/// </summary>
		public ddwrr(ZipArchiveOptions options, string mask, TraversalMode mode, ArchiveOperation operation,
			bool isMultiple) : base(isMultiple)
		{
			this.options = options;

			// Each operation maps to exactly one transfer action, and any other value throws a
			// ZipException with InternalError.
			switch (operation)
			{
				case ArchiveOperation.Add:
					vtykg(mask, mode, TransferAction.Uploading);
					break;

				case ArchiveOperation.Extract:
					vtykg(mask, mode, TransferAction.Downloading);
					break;

				case ArchiveOperation.Delete:
					vtykg(mask, mode, TransferAction.Deleting);
					break;

				case ArchiveOperation.GetItems:
					vtykg(mask, mode, TransferAction.Listing);
					break;

				default:
					throw new Rebex.IO.Compression.ZipException("Invalid operation ID.",
						Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			// Applied after vtykg has run.
			this.uzfam.IsCaseSensitive = options.ohsuo;
		}

		protected override char[] sfnvu
		{
			get { return options.dkgtv; }
		}

		protected override string gzhaj
		{
			get { return options.bbfui; }
		}
	}
}
