/*
 * Names a file for SFTP requests either by path string or by handle key. Each constructor rejects
 * null and sets only its own field, leaving the other null, so HasFilename and HasKey reflect
 * which constructor ran.
 */
using System;

using Rebex.Net;
using Rebex.IO;

namespace Rebex.Net
{
	#region SftpMessage

	internal struct SftpHandle
	{
		public readonly string Filename;
		public readonly SftpHandleKey Key;

		public SftpHandle(string filename)
		{
			if (filename == null) throw new ArgumentNullException("filename");

			this.Filename = filename;
			this.Key = null;
		}

		public SftpHandle(SftpHandleKey handle)
		{
			if (handle == null) throw new ArgumentNullException("handle");

			this.Filename = null;
			this.Key = handle;
		}

		public bool HasFilename
		{
			get { return Filename != null; }
		}

		public bool HasKey
		{
			get { return Key != null; }
		}

		public override string ToString()
		{
			// With a key, the text is the hex of the key bytes; otherwise it is the stored
			// filename.
			if (!HasKey)
			{
				return Filename;
			}
			else
			{
				return SftpUtils.HexEncodeBytes(Key.Value);
			}
		}
	}
	#endregion
}
