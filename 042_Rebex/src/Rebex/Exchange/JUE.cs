/*
 * Writes an MKW value as Name, Address and RoutingType children, from value.D, value.J and value.L
 * in that order, inside an optional ElementName wrapper. YUE uses it under the element name Email.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class JUE : UTE<MKW>
	{
		public JUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static JUE YB(string path, string ns)
		{
			// When YUE fetches it, the key is the types namespace followed by /Email.
			JUE instance = HO.Q<JUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new JUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, MKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
