/*
 * Writes a PKW value inside an optional ElementName wrapper. The shared GUE writer's output comes
 * first, then the Timeout child from value.M, so GUE's elements always come before Timeout.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// PullSubscriptionRequestType
	internal class CUE : UTE<PKW>
	{
		private GUE baseWriter;
		public CUE(string path, string ns)
			: base(path, ns)
		{
			// Fetched with a null path, so its output goes inside this writer's element and not in
			// a wrapper of its own.
			baseWriter = GUE.YB(null, ns);
		}

		public static CUE YB(string path, string ns)
		{
			CUE instance = HO.Q<CUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new CUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, PKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, value);
			ValueWriter.J(writer, value.M, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
