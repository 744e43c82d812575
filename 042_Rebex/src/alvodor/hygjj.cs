/*
 * Writes an obxab: an optional wrapper, the drkfl base fields, and then a MovedItemId element
 * through the iiudt serializer when sfhxz is set.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type obxab.
	// </summary>
	internal class hygjj : nchqh<obxab>
	{
		private drkfl baseSerializer;
		private iiudt movedItemIdSerializer;
		public static hygjj jpilv (string name, string ns)
		{
			hygjj serializer = cilai.uohqr<hygjj> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new hygjj (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public hygjj (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, obxab value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			// A null sfhxz leaves MovedItemId out entirely. The iiudt serializer is fetched from
			// its factory only on this path, so the field stays null until the first write with a
			// non-null sfhxz.
			if (value.sfhxz != null)
			{
				movedItemIdSerializer = iiudt.zoecq ("MovedItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				movedItemIdSerializer.jsriw (xml, value.sfhxz);
			}
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
