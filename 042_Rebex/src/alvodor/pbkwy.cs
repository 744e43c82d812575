/*
 * Writes an rrpem as just the drkfl base fields, inside a wrapper element when uhbjz is non-null.
 * Nothing is added after the base step.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type rrpem.
	// </summary>
	internal class pbkwy : nchqh<rrpem>
	{
		private drkfl baseSerializer;
		public static pbkwy ieuol (string name, string ns)
		{
			pbkwy serializer = cilai.uohqr<pbkwy> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new pbkwy (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public pbkwy (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, rrpem value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			// This call falls between the start and end writes, so the base fields become children
			// of the wrapper rather than its siblings.
			baseSerializer.jsriw (xml, value);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
