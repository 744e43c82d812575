using Rebex.IO;
using Rebex.Net;

namespace idwzl
{
	internal class jrsyk : fiqaw
	{
		/// <summary>
		/// The field is used to store the value of IncludeChars.
		/// </summary>
		private char[] includeCharacters;

		/// <summary>
		/// Creates a new instance of the FtpFileSet class based on the specified file set.
		/// </summary>
		public jrsyk(Rebex.IO.FileSet singleFile) : base(singleFile)
		{
		}

		/// <summary>
		/// Creates a new instance of the FtpFileSet class and initializes it
		/// with the specified include mask, traversal mode, and filter action.
		/// </summary>
		public jrsyk(char[] includeChars, string includeMask, TraversalMode traversalMode, TransferAction filterAction) :base((Rebex.IO.FileSet)null)
		{
			includeCharacters = includeChars;
			// The characters must be stored before uogmc runs, since izhpm reads them through the
			// override.
			base.uogmc(includeMask, traversalMode, filterAction);
			
			//always case-insensitive on remote
			base.qjyfw.IsCaseSensitive = false;
		}

		#region Rebex.IO.FileSet implementation
		
		/// <summary>
		/// Gets characters to include in SearchPattern - '/' is reserved as directory separator.
		/// </summary>
		protected override char[] izhpm {
			get{return includeCharacters;}
		}

		/// <summary>
		/// Gets forward slash ('/') as separator because Ftp protocol should use it always.
		/// </summary>
		protected override string ugjlk {
			get{return "/";}
		}

		#endregion
	}
}
