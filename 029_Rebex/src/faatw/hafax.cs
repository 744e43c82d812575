/*
 * Holds the negotiated algorithm lists for one connection as eight string arrays: key exchange,
 * server host key, and a client-to-server and a server-to-client list each for encryption, MAC and
 * compression. Each internal constructor fills all eight at once, and the private setters leave
 * the public getters as the only outside access afterwards. The getters return the stored arrays
 * themselves, so a caller that changes an element changes what every other reader sees.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace faatw
{
	/// <summary>
	/// Negotiated algorithms.
	/// </summary>
	[Serializable]
	public class hafax
	{
		/// <summary>
		/// Explicit backing fields for the eight properties; because the class is marked
		/// serializable, these field names are what its serialized form records.
		/// </summary>
		private string[] compressionClientToServerField;
		private string[] compressionServerToClientField;
		private string[] encryptionClientToServerField;
		private string[] encryptionServerToClientField;
		private string[] kexAlgorithmsField;
		private string[] macClientToServerField;
		private string[] macServerToClientField;
		private string[] serverHostKeyAlgorithmsField;

		/// <summary>
		/// Client to server compression.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] fitzm
		{
			get => compressionClientToServerField;
			private set => compressionClientToServerField = value;
		}

		/// <summary>
		/// Server to client compression.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] jgnwz
		{
			get => compressionServerToClientField;
			private set => compressionServerToClientField = value;
		}

		/// <summary>
		/// Client to server encryption.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] estod
		{
			get => encryptionClientToServerField;
			private set => encryptionClientToServerField = value;
		}

		/// <summary>
		/// Server to client encryption.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] mkbri
		{
			get => encryptionServerToClientField;
			private set => encryptionServerToClientField = value;
		}

		/// <summary>
		/// Key exchange.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] fqemj
		{
			get => kexAlgorithmsField;
			private set => kexAlgorithmsField = value;
		}

		/// <summary>
		/// Client to server MAC.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] njlve
		{
			get => macClientToServerField;
			private set => macClientToServerField = value;
		}

		/// <summary>
		/// Server to client MAC.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] ilgzo
		{
			get => macServerToClientField;
			private set => macServerToClientField = value;
		}

		/// <summary>
		/// Server host key.
		/// </summary>
		[SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter", Justification = "Backward compatibility.")]
		public string[] xqmxh
		{
			get => serverHostKeyAlgorithmsField;
			private set => serverHostKeyAlgorithmsField = value;
		}

		/// <summary>
		/// Stores the caller's arrays by reference without copying, so later changes the caller
		/// makes to them show through these properties; no argument is checked, so null is kept as
		/// given. Parameters come in key exchange, host key, encryption, MAC, compression order,
		/// with each pair giving client-to-server first.
		/// </summary>
		internal hafax(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			fqemj = kexAlgorithms;
			xqmxh = serverHostKeyAlgorithms;

			estod = encryptionClientToServer;
			mkbri = encryptionServerToClient;

			njlve = macClientToServer;
			ilgzo = macServerToClient;

			fitzm = compressionClientToServer;
			jgnwz = compressionServerToClient;
		}

		/// <summary>
		/// Takes a shallow copy of each of the eight arrays from tki, so later changes to tki's
		/// arrays do not reach this object; strings are immutable, so copying the arrays alone is
		/// enough.
		/// </summary>
		internal hafax(cxhpz tki)
		{
			// If any of these members of tki is null, calling Clone on it throws
			// NullReferenceException and no object is created.
			fitzm = (string[])tki.abyqj.Clone();
			jgnwz = (string[])tki.drauq.Clone();
			estod = (string[])tki.pbtgk.Clone();
			mkbri = (string[])tki.amzka.Clone();
			fqemj = (string[])tki.ywvfl.Clone();
			njlve = (string[])tki.hvgvr.Clone();
			ilgzo = (string[])tki.johse.Clone();
			xqmxh = (string[])tki.joqlv.Clone();
		}
	}
}
