/*
 * Writes a GKW value the same way KUE writes LKW: AIE's output first, then a Rule child through
 * RHE when value.J is not null, all inside an optional ElementName element.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class VUE : UTE<GKW>
	{
		private AIE baseWriter;
		private RHE ruleWriter;
		public VUE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = AIE.YB(null, ns);
		}

		public static VUE YB(string path, string ns)
		{
			VUE instance = HO.Q<VUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new VUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, GKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if (value.J != null)
			{
				// Fetched again on every write; the key is the types namespace followed by /Rule.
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
