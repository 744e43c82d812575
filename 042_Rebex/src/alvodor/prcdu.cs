/*
 * Writes a wniog: the drkfl base fields, then, when dhqsw is non-null, a Manifests element in the
 * messages namespace. That element holds one Manifest element per byte array, each passed through
 * nvzew.zyaqt.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type wniog.
	// </summary>
	internal class prcdu : nchqh<wniog>
	{
		private drkfl baseSerializer;
		public static prcdu htsqe (string name, string ns)
		{
			prcdu serializer = cilai.uohqr<prcdu> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new prcdu (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public prcdu (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, wniog value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			if (value.dhqsw != null)
			{
				// The "m" prefix is fixed here rather than taken from ugqqb.kaynr. A non-null
				// empty dhqsw still produces an empty Manifests element.
				xml.WriteStartElement ("m", "Manifests", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (byte[] item in value.dhqsw)
				{
					nvzew.zyaqt (xml, item, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
				}
				xml.WriteEndElement ();
			}
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
