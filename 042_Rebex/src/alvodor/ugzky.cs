/*
 * Writes an lnvdb by handing all of its content to the drkfl serializer, framed by a start and end
 * element when uhbjz is non-null.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type lnvdb.
	// </summary>
	internal class ugzky : nchqh<lnvdb>
	{
		private drkfl baseSerializer;
		public static ugzky witsc (string name, string ns)
		{
			ugzky serializer = cilai.uohqr<ugzky> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ugzky (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public ugzky (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, lnvdb value)
		{
			if (uhbjz != null)
			{
				// The wrapper's prefix comes from ugqqb.kaynr applied to tjnea, the same value
				// that is passed as its namespace.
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
