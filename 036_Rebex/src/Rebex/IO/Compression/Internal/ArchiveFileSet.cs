/*
 * Adapts a transfer file set to archive work: the constructor that takes options adds one path
 * under an action value chosen by the archive operation, and the overridden properties read the
 * directory separators and the root path from those options.
 */
namespace Rebex.IO.Compression.Internal
{
	internal class ArchiveFileSet : TransferFileSet
	{
		private Rebex.IO.Compression.ZipArchiveOptions options;

		public ArchiveFileSet(Rebex.IO.FileSet fileSet) : base(fileSet)
		{
		}

		public ArchiveFileSet(Rebex.IO.Compression.ZipArchiveOptions options, string path, Rebex.IO.TraversalMode mode,
			Rebex.IO.Compression.ArchiveOperation operation) : base((Rebex.IO.FileSet)null)
		{
			this.options = options;
			// Each of the four handled operations maps to its own numeric transfer action; any
			// other value throws a ZipException marked as an internal error.
			switch (operation)
			{
				case Rebex.IO.Compression.ArchiveOperation.Add:
					base.Include(path, mode, (Rebex.IO.TransferAction)(1));
					break;
				case Rebex.IO.Compression.ArchiveOperation.Extract:
					base.Include(path, mode, (Rebex.IO.TransferAction)(2));
					break;
				case Rebex.IO.Compression.ArchiveOperation.Delete:
					base.Include(path, mode, (Rebex.IO.TransferAction)(3));
					break;
				case Rebex.IO.Compression.ArchiveOperation.GetItems:
					base.Include(path, mode, (Rebex.IO.TransferAction)(4));
					break;
				default:
					throw new Rebex.IO.Compression.ZipException("Invalid operation ID.",
						Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			// Path matching in this set follows the case-sensitivity setting of the archive
			// options.
			base.Settings.IsCaseSensitive = options.CaseSensitiveNames;
		}

		protected override char[] PathSeparators
		{
			get { return options.DirectorySeparators; }
		}

		protected override string RootPath
		{
			get { return options.ArchiveRootPath; }
		}
	}
}
