/*
 * Prepares a file set for one zip archive operation. The options-based constructor turns the
 * requested operation into a transfer action and passes it to the base class's olwji with the
 * source directory and traversal mode. It then takes case sensitivity from the same options. Two
 * property overrides feed further option values to the base class.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;


namespace hfpbg
{
	/// <summary>
	/// Lists, extracts, adds or deletes files in file set.
	/// </summary>
	/// <exclude />
	internal class cpjca : lexys
	{

		#region Private fields

		/// <summary>
		/// Assigned only by the operation constructor; both property overrides read from it.
		/// </summary>
		ZipArchiveOptions options;

		#endregion
		#region Construction/Destruction

		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="p_file_set"></param>
		public cpjca(FileSet p_file_set) : base(p_file_set)
		{

		}

		/// <summary>
		/// Creates a file set for the specified archive operation.
		/// </summary>
		public cpjca(ZipArchiveOptions p_options, string p_source_directory, TraversalMode p_traversal_mode, ArchiveOperation p_operation, bool p_is_directory) : base(p_is_directory)
		{
			this.options = p_options;

			// Each supported operation maps to exactly one transfer action, so Extract registers
			// the source as Downloading.
			switch (p_operation)
			{
				case ArchiveOperation.Add:
					base.olwji(p_source_directory, p_traversal_mode, TransferAction.Uploading);
					break;

				case ArchiveOperation.Extract:
					base.olwji(p_source_directory, p_traversal_mode, TransferAction.Downloading);
					break;

				case ArchiveOperation.Delete:
					base.olwji(p_source_directory, p_traversal_mode, TransferAction.Deleting);
					break;

				case ArchiveOperation.GetItems:
					base.olwji(p_source_directory, p_traversal_mode, TransferAction.Listing);
					break;

				default:
					// Any other operation value throws before case sensitivity is configured.
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			base.jcjbt.IsCaseSensitive = p_options.wjyac;

		}

		#endregion
		#region Properties

		protected override char[] rtolg
		{
			get
			{
				return this.options.rfzpk;
			}
		}

		protected override string zhtwh
		{
			get
			{
				return this.options.ytftw;
			}
		}

		#endregion

	}
}
