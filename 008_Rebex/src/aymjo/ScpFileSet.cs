/*
 * Adapts zvfao for SCP path sets. One constructor wraps an existing FileSet; the other adds one
 * path with case-insensitive matching and the caller's separators. Both use "/" as nxkaj.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex.Net;
	using Rebex.IO;
	internal class ScpFileSet : zvfao
	{
		private char[] separators;

		public ScpFileSet(FileSet fileSet) : base(fileSet)
		{
		}

		public ScpFileSet(char[] separators, string path, TraversalMode mode, TransferAction action, bool flag) : base(flag)
		{
			this.separators = separators;
			base.vymll(path, mode, action);
			base.mktko.IsCaseSensitive = false;
		}

		protected override char[] kybws
		{
			get
			{
				return separators;
			}
		}

		protected override string nxkaj
		{
			get
			{
				return "/";
			}
		}
	}
}
