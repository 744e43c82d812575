/*
 * Writes a wifgu as only the drkfl base fields, inside a wrapper element when uhbjz is non-null.
 * No further elements follow the base step.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type wifgu.
	// </summary>
	internal class kncff : nchqh<wifgu>
	{
		private drkfl baseSerializer;
		public static kncff yfzit (string name, string ns)
		{
			kncff serializer = cilai.uohqr<kncff> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new kncff (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public kncff (string name, string ns) : base (name, ns)
		{
			// The base serializer is requested with a null name. Any wrapping element comes from
			// this class's own uhbjz check.
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, wifgu value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
