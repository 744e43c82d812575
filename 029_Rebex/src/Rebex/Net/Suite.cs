/*
 * Holds one byte range per direction, client-to-server and server-to-client, set once in the
 * constructor; static properties cast the defaults from RangeDefaults.
 */
using System;

namespace Rebex.Net
{
	internal class Suite
	{
		/// <summary>
		/// Written only through the private setters, so neither range changes after construction.
		/// </summary>
		Range<byte> encryptionClientServer, encryptionServerClient;

		public Suite(Range<byte> cs, Range<byte> sc)
		{
			// Only the client-to-server range is checked; a null server-to-client range is stored
			// as given.
			if (cs.IsNull)
				throw new ArgumentNullException();

			this.EncryptionClientServer = cs;
			this.EncryptionServerClient = sc;
		}

		public Range<byte> EncryptionClientServer
		{
			get { return this.encryptionClientServer; }
			private set { this.encryptionClientServer = value; }
		}

		public Range<byte> EncryptionServerClient
		{
			get { return this.encryptionServerClient; }
			private set { this.encryptionServerClient = value; }
		}

		public static Range<byte> DefaultClientServer
		{
			get { return (Range<byte>)RangeDefaults.ClientServer; }
		}

		public static Range<byte> DefaultServerClient
		{
			get { return (Range<byte>)RangeDefaults.ServerClient; }
		}
	};
}
