/*
 * Serializes a string collection to XML, optionally wrapped in an element named by kplmf, with
 * each item written as a String element; knybe reuses one registered instance per namespace and
 * name.
 */
namespace rasnc
{
	internal class ahoof : aehjv<zlazm>
	{
		public static ahoof knybe(string name, string ns)
		{
			// The lookup key is ns, a slash, then name; on a miss a new instance is built and
			// registered.
			var serializer = ciatp.rnkkh<ahoof>(ns + '/' + name); if (serializer == null) { serializer = new ahoof(name, ns); ciatp.tfkpi(serializer); }
			return serializer;
		}

		public ahoof(string name, string ns) : base(name, ns)
		{
		}

		public override void zstak(System.Xml.XmlWriter writer, zlazm value)
		{
			if (kplmf != null)
			{
				writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
			}
			if (value.qhjxi != null)
			{
				foreach (string item in value.qhjxi)
				{
					honyy.xrnyd(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", rjpid.lejpb);
				}
			}
			// Same check as the opening, so the end tag pairs with it.
			if (kplmf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
