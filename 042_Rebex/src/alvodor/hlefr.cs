/*
 * Writes a ygmzy as XML: first the folder identifier that wpust writes for it, then a Name element
 * from vmmuy.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class hlefr : nchqh<ygmzy>
	{
		private wpust baseSerializer;

		static public hlefr tedip(string name, string ns)
		{
			hlefr singleton = cilai.uohqr<hlefr>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new hlefr(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public hlefr(string name, string ns) : base(name, ns)
		{
			// With a null name, wpust skips its own wrapper, so the identifier it writes sits
			// directly inside this element.
			baseSerializer = wpust.zxgep(null, ns);
		}

		public override void jsriw(XmlWriter writer, ygmzy value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			baseSerializer.jsriw(writer, value);
			nvzew.ahnxp(writer, value.vmmuy, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
