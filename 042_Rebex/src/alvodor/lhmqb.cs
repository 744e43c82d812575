/*
 * Writes a uviko as an optional wrapper holding StartDateTime and EndDateTime, both written
 * through nvzew.alceg.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class lhmqb : nchqh<uviko>
	{
		static public lhmqb fkymj(string name, string ns)
		{
			lhmqb singleton = cilai.uohqr<lhmqb>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new lhmqb(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public lhmqb(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, uviko value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// Each bound is written only when its own flag is true: xhtno for lryzo and iaurn for
			// hxnrp. One end alone can be emitted, and with neither flag set the wrapper stays
			// empty.
			if (value.xhtno)
				nvzew.alceg(writer, value.lryzo, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.iaurn)
				nvzew.alceg(writer, value.hxnrp, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
