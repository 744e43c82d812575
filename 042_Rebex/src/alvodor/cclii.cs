/*
 * Writes a vcsqh: the drkfl base fields first, then ImageBase64, EmailText, PortalText and
 * DisclaimerText in the messages namespace. Elements appear in the order of the calls, so
 * reordering these calls reorders the output.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type vcsqh.
	// </summary>
	internal class cclii : nchqh<vcsqh>
	{
		private drkfl baseSerializer;
		public static cclii omidz (string name, string ns)
		{
			cclii serializer = cilai.uohqr<cclii> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new cclii (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public cclii (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, vcsqh value)
		{
			// Both the start write and the end write depend on uhbjz. When it is null, the fields
			// go straight into whatever element the caller has open.
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			nvzew.ahnxp (xml, value.eyyhe, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp (xml, value.xcplf, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp (xml, value.zmwqr, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp (xml, value.bdmyq, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
