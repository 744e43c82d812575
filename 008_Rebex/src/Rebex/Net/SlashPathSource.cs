/*
 * A file-system source rooted at the given base path that accepts only the forward slash as a
 * directory separator. Each read of AllowedDirectorySeparatorChars returns a new array.
 */
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	internal class SlashPathSource : FileSystemSource
	{
		public SlashPathSource(string basePath) : base(true)
		{
			base.SetPath(basePath, (TraversalMode)0, (TransferAction)1);
		}

		protected override char[] AllowedDirectorySeparatorChars
		{
			get
			{
				return new char[] { '/' };
			}
		}

		protected override string PreferredDirectorySeparator
		{
			get
			{
				return "/";
			}
		}
	}
}
