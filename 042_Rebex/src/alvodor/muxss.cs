/*
 * Writes a dalbv as an optional wrapper holding MinimumSize and MaximumSize, both written through
 * nvzew.xyxyo.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class muxss : nchqh<dalbv>
	{
		static public muxss zktxs(string name, string ns)
		{
			muxss singleton = cilai.uohqr<muxss>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new muxss(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public muxss(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, dalbv value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// Each size is written only when its flag is true: kkwov for wrriw and zyitv for
			// tnmya. Either one can appear alone, and with neither flag set the wrapper stays
			// empty.
			if (value.kkwov)
				nvzew.xyxyo(writer, value.wrriw, "MinimumSize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.zyitv)
				nvzew.xyxyo(writer, value.tnmya, "MaximumSize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
