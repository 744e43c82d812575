using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Defines a fileset that has just one include rule.
	/// </summary>
	internal class PDL : Rebex.IO.L
	{
		char[] rootSeparator;

		public PDL( FileSet sourceFileSet )
			: base( sourceFileSet )
		{
		}

		public PDL( char[] rootSeparator, string pattern, TraversalMode traversalMode, TransferAction transferType, bool isCaseSensitive )
			: base( isCaseSensitive )
		{
			this.rootSeparator = rootSeparator;
            CH(pattern, traversalMode, transferType);
            // The separator array may stay null when the FileSet constructor is used.
            PH.IsCaseSensitive = false;
		}

		protected override char[] I
		{
			get { return rootSeparator; }
		}

		protected override string Q
		{
			get { return "/"; }
		}
	}

}
