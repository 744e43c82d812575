// Written from its callers (the SSH session IFM, the SFTP subsystem LFM, the shell EFM and the
// channel GEA): no file declares CU. Shared helpers of those classes.
using System;

namespace Rebex
{
	internal static class CU
	{
		/// <summary>
		/// The server's line ending, as announced to SFTP clients.
		/// </summary>
		public static readonly string AD = Environment.NewLine;

		/// <summary>
		/// Checks that offset and count give a range inside the buffer.
		/// </summary>
		public static void J(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			if (offset < 0 || offset > buffer.Length)
				throw new ArgumentOutOfRangeException("offset");
			if (count < 0 || count > buffer.Length - offset)
				throw new ArgumentOutOfRangeException("count");
		}

		/// <summary>
		/// Version of the assembly that holds the type.
		/// </summary>
		public static Version Q(Type type)
		{
			return type.Assembly.GetName().Version;
		}
	}
}
