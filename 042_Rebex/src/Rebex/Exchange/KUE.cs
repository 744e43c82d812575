/*
 * Writes an LKW value: the shared AIE writer's fields come first, then a Rule child written by RHE
 * when value.J is not null. VUE has the same shape for GKW.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class KUE : UTE<LKW>
	{
		private AIE baseWriter;
		private RHE ruleWriter;
		public KUE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = AIE.YB(null, ns);
		}

		public static KUE YB(string path, string ns)
		{
			KUE instance = HO.Q<KUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new KUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, LKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if (value.J != null)
			{
				// Fetched again on every call under the key ns + "/Rule"; the field keeps only the
				// last writer.
				ruleWriter = RHE.YB("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
				ruleWriter.JB(writer, value.J);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
