/*
 * Wraps the base file-system source so that the caller chooses which characters count as directory
 * separators, while the preferred separator reported to the base is always a forward slash.
 */
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	internal class CustomSeparatorPathSource : FileSystemSource
	{
		public CustomSeparatorPathSource(FileSet fileSet) : base(fileSet)
		{
		}

		/// <summary>
		/// The separator set is stored before SetPath runs, and the file set is then made
		/// case-insensitive whatever flag was passed to the base.
		/// </summary>
		public CustomSeparatorPathSource(char[] allowedDirectorySeparatorChars, string preferredDirectorySeparator, TraversalMode traversalMode, TransferAction transferAction, bool useCaseSensitivePaths) : base(useCaseSensitivePaths)
		{
			this.separatorChars = allowedDirectorySeparatorChars;
			base.SetPath(preferredDirectorySeparator, traversalMode, transferAction);
			base.Files.IsCaseSensitive = false;
		}

		protected override char[] AllowedDirectorySeparatorChars
		{
			get
			{
				return this.separatorChars;
			}
		}

		protected override string PreferredDirectorySeparator
		{
			get
			{
				return "/";
			}
		}

		private char[] separatorChars;
	}
}
