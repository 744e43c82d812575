using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// File group specification, includes filters and options for file's location on Ftp client (local files)
	/// and file's properties to traverse by filter (recursively traverse directories,...).
	/// </summary>
	/// <include file='XmlDoc.xml' path='Class[@name="FtpBatchFileSet"]/*'/>
	internal class FtpBatchFileSet : BatchFileSet
	{
		#region .Ctors

		/// <include file='XmlDoc.xml' path='Class[@name="FtpBatchFileSet"]/.Ctors/.Ctor[@name="1"]/*'/>
		public FtpBatchFileSet(FileSet set)
			: base(set)
		{
		}

		/// <include file='XmlDoc.xml' path='Class[@name="FtpBatchFileSet"]/.Ctors/.Ctor[@name="5"]/*'/>
		public FtpBatchFileSet(string pathOrMask, TraversalMode mode, TransferAction action, bool fromOldApi)
			: base(fromOldApi)
		{
			// Initialize runs before the flag is set, so case-insensitive matching applies to
			// whatever Initialize built.
			Initialize(pathOrMask, mode, action);
			// FTP sets match names case-insensitively unless a caller changes this afterwards.
			this.Set.IsCaseSensitive = false; // default for FTP
		}

		#endregion .Ctors

		#region Implemented/overriden Members

		// specific behavior for FTP since remote directory separator can be '/' or '\'
		// and local is fixed as '\'

		/// <summary>
		/// Gets all supported remote dir separators (FTP server supports both '/' and '\' separators)
		/// </summary>
		/// <value>The remote dir separator.</value>
		protected override char[] RemoteDirectorySeparators
		{
			// A fresh array on every call, so callers may modify the result without affecting
			// other callers.
			get { return new char[] { '/', '\\' }; }
		}

		/// <summary>
		/// Gets the path of remote root directory ("/").
		/// </summary>
		/// <value>The relative remote path.</value>
		protected override string RemoteRootPath
		{
			// Remote paths resolve against this root, and it does not depend on the server's
			// current directory.
			get { return "/"; }
		}

		#endregion
	}
}
