/*
 * Writes a beqns as an optional wrapper element holding a Name element and then a Value element,
 * taken from euzzt and ljngz.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class cgutr : nchqh<beqns>
	{
		static public cgutr guvan(string name, string ns)
		{
			// Looks up the serializer cached under ns + "/" + name, so ns "N" and name "A" give
			// the key "N/A". On a miss it builds one and registers it, so later calls with the
			// same pair share it.
			cgutr singleton = cilai.uohqr<cgutr>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new cgutr(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public cgutr(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, beqns value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			nvzew.ahnxp(writer, value.euzzt, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.ljngz, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
