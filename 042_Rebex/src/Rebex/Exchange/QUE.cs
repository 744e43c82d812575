/*
 * Writes an NKW value: the shared GUE writer's output first, then StatusFrequency, URL and
 * CallerData from value.B, value.N and value.I, with no flags or null checks. CUE fetches its GUE
 * base writer the same way.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// PushSubscriptionRequestType
	internal class QUE : UTE<NKW>
	{
		private GUE baseWriter;
		public QUE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = GUE.YB(null, ns);
		}

		public static QUE YB(string path, string ns)
		{
			QUE instance = HO.Q<QUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new QUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, NKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Runs before the three children so that GUE's elements lead the output; reordering
			// these calls reorders the XML.
			baseWriter.JB(writer, value);
			ValueWriter.J(writer, value.B, "StatusFrequency", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.N, "URL", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.I, "CallerData", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
