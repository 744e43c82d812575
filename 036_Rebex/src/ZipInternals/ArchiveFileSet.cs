/*
 * Adapts the shared file-set base to ZIP archives. The options constructor maps an archive
 * operation onto a transfer action for initialization and applies the archive's case-sensitivity
 * setting to the pattern. Path separators and prefix are then read from those stored options.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace ZipInternals {
	internal class ArchiveFileSet : FileSetBase {


		
		private readonly ZipArchiveOptions options;



		
		public ArchiveFileSet(FileSet fileSet) : base(fileSet) { }



		
		public ArchiveFileSet(ZipArchiveOptions options, string currentDirectory, TraversalMode traversal, ArchiveOperation operation, bool preprocess)
			: base(preprocess) 
		{
			this.options = options;

			// Each archive operation maps to exactly one transfer action; for example, Extract
			// initializes as Downloading. Any other value throws a ZipException reported as an
			// internal error.
			switch (operation)
			{
				case ArchiveOperation.Add:		
					Initialize(currentDirectory, traversal, TransferAction.Uploading); 
					break;
				
				case ArchiveOperation.Extract:	
					Initialize(currentDirectory, traversal, TransferAction.Downloading); 
					break;
				
				case ArchiveOperation.Delete:	
					Initialize(currentDirectory, traversal, TransferAction.Deleting); 
					break;
				
				case ArchiveOperation.GetItems:	
					Initialize(currentDirectory, traversal, TransferAction.Listing); 
					break;
				
				default: 
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			Pattern.IsCaseSensitive = options.CaseSensitivePaths;
		}


		
		/// <summary>
		/// Separators and prefix are read from the options on every access rather than copied
		/// during construction.
		/// </summary>
		protected override char[] PathSeparators
		{
			get { return this.options.PathSeparators; }
		}

		protected override string PathPrefix
		{
			get { return this.options.PathPrefix; }
		}
	}
}
