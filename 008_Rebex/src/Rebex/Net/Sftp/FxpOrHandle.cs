/*
 * Holds a file target as either a path or an open SftpFileHandle. Each constructor rejects null
 * and sets exactly one field, so IsName and IsHandle are never both true; a default struct value
 * has both false.
 */
namespace Rebex.Net.Sftp
{
	internal struct FxpOrHandle
	{
		public readonly string Name;
		public readonly SftpFileHandle Handle;

		public FxpOrHandle(string fileName)
		{
			if (fileName == null)
				throw new System.ArgumentNullException("filename");
			Name = fileName;
			Handle = null;
		}

		public FxpOrHandle(SftpFileHandle fileHandle)
		{
			if (fileHandle == null)
				throw new System.ArgumentNullException("handle");
			Name = null;
			Handle = fileHandle;
		}

		public bool IsName
		{
			get { return Name != null; }
		}

		public bool IsHandle
		{
			get { return Handle != null; }
		}

		public override string ToString()
		{
			// A handle is shown as text through SftpEngine.BytesToString, and a name is returned
			// unchanged.
			if (IsHandle)
				return SftpEngine.BytesToString(Handle.Handle);
			else
				return Name;
		}
	}
}
