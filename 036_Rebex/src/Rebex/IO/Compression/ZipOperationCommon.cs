/*
 * Sets up a file-set operation on a zip archive: the second constructor turns the requested
 * archive operation into one path entry with the matching transfer action. It also takes case
 * sensitivity, path separators and base path from the archive options.
 */
using System.Security;
using System.Security.Cryptography;
using Rebex;
using Rebex.Common;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	internal class ZipOperationCommon : OperationCommonBase
	{
		public ZipOperationCommon(FileSet fileset)
			: base(fileset)
		{
		}

		ZipArchiveOptions options;

		public ZipOperationCommon(
			ZipArchiveOptions options,
			string path,
			TraversalMode traversalMode,
			ArchiveOperation operation,
			bool option)
			: base(option)
		{
			this.options = options;

			// Each archive operation maps one-to-one to a transfer action, for example Extract
			// becomes TransferAction.Extract.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.AddPath(path, traversalMode, TransferAction.Add);
					break;
				case ArchiveOperation.Extract:
					base.AddPath(path, traversalMode, TransferAction.Extract);
					break;
				case ArchiveOperation.Delete:
					base.AddPath(path, traversalMode, TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					base.AddPath(path, traversalMode, TransferAction.GetList);
					break;
				// Any other operation value throws an internal-error ZipException before any path
				// is added.
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			base.Files.IsCaseSensitive = options.CaseSensitive;
		}

		/// <summary>
		/// Both overrides read the stored options on every access, so they track later changes to
		/// that options object.
		/// </summary>
		protected override char[] Separators { get { return options.PathSeparators; } }

		protected override string BasePath { get { return options.BasePath; } }
	}
}
