/*
 * Writes a ZOT value as an empty ElementName element, or as nothing when ElementName is null; no
 * field of the value reaches the output.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class BIE : UTE<ZOT>
	{
		public BIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static BIE YB(string path, string ns)
		{
			// The key is ns + "/" + path, and a null path turns into an empty string, so the key
			// for BIE.YB(null, ns) is ns followed by a slash.
			BIE instance = HO.Q<BIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new BIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, ZOT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
