/*
 * Writes a CKW value as an empty ElementName element, or nothing when ElementName is null; the
 * value's contents are never read.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class EUE : UTE<CKW>
	{
		public EUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static EUE YB(string path, string ns)
		{
			// A null path still gives a distinct key, ns followed by a slash, because string
			// concatenation treats null as empty.
			EUE instance = HO.Q<EUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new EUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, CKW value)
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
