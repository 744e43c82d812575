using System;
using System.Net.Sockets;

using System.Runtime.CompilerServices;
namespace ztprz {
	/// <summary>
	/// Holds the client's and the server's SSH identification lines in byte form.
	/// </summary>
	internal class SshIdentification {

		private appjz<byte> clientId;
		private appjz<byte> serverId;

		public SshIdentification(appjz<byte> clientId, appjz<byte> serverId) {
			// Only the client line is checked here; the server line is stored as given, so
			// ServerId may hold whatever the caller passed, including a value for which fbztu is
			// true.
			if (clientId.fbztu) {
				throw new ArgumentNullException(global::go.hd(53095));
			}
			// Assigning through the private setters keeps both lines fixed after construction,
			// since nothing else in the class writes them.
			ClientId = clientId;
			ServerId = serverId;
		}

		/// <summary>
		/// Gets the client's identification line.
		/// </summary>
		public  appjz<byte> ClientId {
            get { return clientId; } private set { clientId = value; }
        }

		/// <summary>
		/// Gets the server's identification line.
		/// </summary>
		public  appjz<byte> ServerId {
            get { return serverId; } private set { serverId = value; }
        }

		/// <summary>
		/// Gets the default client identification line in byte form.
		/// </summary>
		public static appjz<byte> DefaultClientId {
            get { return (appjz<byte>)eadgf.mabpw; }
        }

		/// <summary>
		/// Gets the default server identification line in byte form.
		/// </summary>
		public static appjz<byte> DefaultServerId {
            get { return (appjz<byte>)eadgf.gpiqy; }
        }

    }
}
