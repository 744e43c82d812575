namespace TlsCore {
	using System;
	using Rebex.Net;

	/// <summary>
	/// Extensions of the <see cref="TlsConnectionEnd"/> type.
	/// </summary>
	internal static class TlsConnectionEndExtensions
	{
		/// <summary>
		/// Encapsulates a <see cref="TlsConnectionEnd"/> in a <see cref="ConnectionEndKind"/>.
		/// </summary>
		/// <param name="tlsConnectionEnd">The TLS connection end to encapsulate.</param>
		/// <returns>An instance of a <see cref="ConnectionEndKind"/>.</returns>
		public static ConnectionEndKind ToTlsConnectionEnd(this TlsConnectionEnd tlsConnectionEnd)
		{
			// Only the three named members are mapped; any other value, including an undefined
			// cast, throws rather than mapping to a default end.
			switch (tlsConnectionEnd)
			{
				case TlsConnectionEnd.None:
					return ConnectionEndKind.Empty;
				case TlsConnectionEnd.Server:
					return ConnectionEndKind.Server;
				case TlsConnectionEnd.Client:
					return ConnectionEndKind.Client;
				default:
					throw new ArgumentOutOfRangeException(nameof(tlsConnectionEnd), tlsConnectionEnd.ToString());
			}
		}
	}
}
