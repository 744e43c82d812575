using System.Xml;

namespace rudkg
{
	/// <summary>
	/// Represents the ServerVersionInfo element of the server.
	/// </summary>
	internal class ServerVersionInfo : ukeen
	{
		#region public static ServerVersionInfo GetServerVersionInfo(string alias, string server)

		/// <summary>
		///		Finds ServerVersionInfo identified by alias and server (host name).
		/// </summary>
		/// <param name="alias">Name of the ServerVersionInfo.</param>
		/// <param name="server">Host name of the server, where ServerVersionInfo exists.</param>
		/// <returns>Returns existing ServerVersionInfo, or a newly registered one when not found in defined server.</returns>
		public static ServerVersionInfo GetServerVersionInfo(string alias, string server)
		{
			// Lookup key is server, a slash, then alias, so alias "v1" on server "mail01" gives
			// "mail01/v1". The same alias on different servers gives separate records.
			ServerVersionInfo info = tzomv.ieqoa<ServerVersionInfo>(server + "/" + alias);
			if (info == null)
			{
				info = new ServerVersionInfo(alias, server);
				// Register the new record so that later calls with the same alias and server
				// return this instance rather than creating another.
				tzomv.tyysn(info);
			}
			return info;
		}

		#endregion // GetServerVersionInfo(string alias, string server)

		#region public ServerVersionInfo(string alias, string server)

		/// <summary>
		/// Creates new ServerVersionInfo instance.
		/// </summary>
		/// <param name="alias">Name of the ServerVersionInfo.</param>
		/// <param name="server">Host name of the server hosting the ServerVersionInfo.</param>
		public ServerVersionInfo(string alias, string server)
			: base(alias, server)
		{
		}

		#endregion // ServerVersionInfo(string alias, string server)

		#region public void Write(XmlWriter writer, ggksk context)

		/// <summary>
		///		Stores current instance of ServerVersionInfo into XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="context">Serialization context.</param>
		public void Write(XmlWriter writer, ggksk context)
		{
			// write begin of the element
			if (this.rgtpb != null)
			{
				// include only if defined
				writer.WriteStartElement(hjxpo.ggpqe(this.iduea), this.rgtpb, this.iduea);
			}

			// write end of the element if value was begun
			if (this.rgtpb != null)
			{
				// Uses the same check as the start, so an end is written only when an element was
				// opened.
				writer.WriteEndElement();
			}
		}

		#endregion // void Write(XmlWriter writer, ggksk context)
	}
}
