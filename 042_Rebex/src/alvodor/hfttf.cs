/*
 * Writes a yeebn as an optional Email child through dnjfg, then AttendeeType, then
 * ExcludeConflicts when its flag is set.
 */
using System.Xml;

namespace alvodor
{
	internal class hfttf : nchqh<yeebn>
	{
		private dnjfg emailWriter;
		public static hfttf busrs(string elementName, string namespaceUri)
		{
			hfttf instance = cilai.uohqr<hfttf>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new hfttf(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public hfttf(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, yeebn value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// A null ybqks omits Email. The dnjfg writer is fetched under the Email key each time
			// one is written, and emailWriter keeps that reference.
			if (value.ybqks != null)
			{
				this.emailWriter = dnjfg.dgkpa("Email", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.emailWriter.jsriw(writer, value.ybqks);
			}

			nvzew.cnbca(writer, value.grlwd, "AttendeeType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// hqbma, not elxet, decides presence: with hqbma false, ExcludeConflicts is left out
			// whatever elxet holds.
			if (value.hqbma)
			{
				nvzew.faipr(writer, value.elxet, "ExcludeConflicts", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
