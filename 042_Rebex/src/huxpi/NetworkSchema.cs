using System.Xml;

using Rebex;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Net.Servers;

namespace huxpi
{
	/// <summary>
	/// Represents EWS network.
	/// </summary>
	/// <preliminary/>
	internal class NetworkSchema : dpfpc
	{
		public static NetworkSchema GetOrCreate(string value, string parentPath)
		{
			// Keyed by parentPath + "/" + value; a miss builds a new schema and registers it
			// through edrcp.jijwq.
			NetworkSchema reference = edrcp.muzog<NetworkSchema>(parentPath + "/" + value);
			if (reference == null)
			{
				reference = new NetworkSchema(value, parentPath);
				edrcp.jijwq(reference);
			}
			return reference;
		}

		public NetworkSchema(string value, string parentPath) : base(value, parentPath)
		{
		}

		/// <summary>
		/// Saves this servicewidenetwork information to XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to write to.</param>
		/// <param name="network">The servicewidenetwork which context is used to determine which items should be saved.</param>
		public void Save(XmlWriter writer, sxyhq network)
		{
			if (this.ykwbb != null)
			{
				writer.WriteStartElement(wuoiw.svnxj(this.ewdhn), this.ykwbb, this.ewdhn);
			}

			// StartDate is written whether or not ykwbb is set; without the wrapper it lands in
			// the writer's current element.
			rpexx.unohs(writer, network.cpujg, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", kzbcb.wnrgw);

			if (this.ykwbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
