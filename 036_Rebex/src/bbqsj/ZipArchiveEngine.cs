/*
 * Specializes the shared archive engine for ZIP: the options constructor turns the requested
 * operation into a transfer action, initializes the base with it, then applies the options' case
 * sensitivity to the matcher; the overrides hand the options' path separators and comment to the
 * base.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace bbqsj
{
	internal class ZipArchiveEngine : ArchiveEngineBase
	{
		private readonly ZipArchiveOptions options;

		public ZipArchiveEngine(FileSet source) : base(source)
		{
		}

		public ZipArchiveEngine(ZipArchiveOptions options, string archive, TraversalMode traversalMode, ArchiveOperation operation, bool progressNeeded)
			: base(progressNeeded)
		{
			this.options = options;

			// Extract maps to Get and GetItems to List; any other value throws a ZipException
			// flagged as an internal error.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.Initialize(archive, traversalMode, TransferAction.Add);
					break;
				case ArchiveOperation.Extract:
					base.Initialize(archive, traversalMode, TransferAction.Get);
					break;
				case ArchiveOperation.Delete:
					base.Initialize(archive, traversalMode, TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					base.Initialize(archive, traversalMode, TransferAction.List);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			base.Matcher.IsCaseSensitive = options.CaseSensitive;
		}

		protected override char[] PathSeparators
		{
			get { return options.PathSeparators; }
		}

		protected override string ArchiveComment
		{
			get { return options.Comment; }
		}
	}
}
