/*
 * Writes a YKW value inside an optional ElementName element: the shared AIE writer's output first,
 * then a RuleId child from value.D.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// DeleteRuleOperationType
	internal class OIE : UTE<YKW>
	{
		private AIE baseWriter;
		public OIE(string path, string ns)
			: base(path, ns)
		{
			// Fetched with a null path, the same way KUE and VUE fetch their AIE base writer.
			baseWriter = AIE.YB(null, ns);
		}

		public static OIE YB(string path, string ns)
		{
			OIE instance = HO.Q<OIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new OIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, YKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, value);
			ValueWriter.J(writer, value.D, "RuleId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
