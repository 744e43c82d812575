using Rebex.IO;
using Rebex.IO.Compression;

namespace ZipJobs
{
	/// <summary>
	/// Job description for operations on ZIP archive files.
	/// </summary>
	internal class jobs : TransferJobBase
	{
		/// <summary>
		/// Stays null when built from a FileSet, so NameSeparators and NameComparer would then
		/// throw NullReferenceException.
		/// </summary>
		private ZipArchiveOptions _options;

		/// <summary>
		/// Constructor. Creates job description for a set of ZIP items.
		/// </summary>
		public jobs(FileSet itms)
			: base(itms)
		{
		}

		/// <summary>
		/// Constructor. Creates new ZIP job description.
		/// </summary>
		public jobs(
			ZipArchiveOptions opts,
			string target,
			TraversalMode traversal,
			ArchiveOperation operation,
			bool multiple)
			: base(multiple)
		{
			_options = opts;

			TransferAction act;

			// Maps the archive operation onto the generic transfer action the base job
			// understands.
			switch (operation)
			{
				case ArchiveOperation.Add:
					act = TransferAction.Uploading;
					break;

				case ArchiveOperation.Extract:
					act = TransferAction.Downloading;
					break;

				case ArchiveOperation.Delete:
					act = TransferAction.Deleting;
					break;

				case ArchiveOperation.GetItems:
					act = TransferAction.Listing;
					break;

				// Any operation outside the four mapped values is treated as an internal error
				// rather than a user error.
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			AddSourceTarget(target, traversal, act);

			// Applied after AddSourceTarget, so the source/target already added uses the root's
			// default case sensitivity until this line sets it from the options.
			Root.IsCaseSensitive = opts.IsCaseSensitive;
		}

		/// <summary>
		/// Name separators to use when parsing the file name.
		/// </summary>
		protected override char[] NameSeparators => _options.NameSeparators;

		/// <summary>
		/// What case sensitivity to apply when processing the file name.
		/// </summary>
		protected override string NameComparer => _options.NameComparer;
	}
}
