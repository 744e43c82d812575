/*
 * Writes an rxwed as an optional Group child through tmium, an optional User child through zjgfz,
 * three flag-gated elements (IsMember, JoinDate and IsPin) and JoinedBy last. Group and User
 * appear only for non-null values. The gated elements appear only when mguqc, uwwvt and byjgk are
 * true.
 */
using System.Xml;

namespace alvodor
{
	internal class lapbc : nchqh<rxwed>
	{
		private tmium groupWriter;
		private zjgfz userWriter;
		public static lapbc lghod(string elementName, string namespaceUri)
		{
			lapbc instance = cilai.uohqr<lapbc>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new lapbc(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public lapbc(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, rxwed value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			if (value.tllpr != null)
			{
				// The factory is called on each write with the fixed Group key; groupWriter keeps
				// only the last result.
				this.groupWriter = tmium.dgcpo("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.groupWriter.jsriw(writer, value.tllpr);
			}

			if (value.atgia != null)
			{
				this.userWriter = zjgfz.pbnef("User", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.userWriter.jsriw(writer, value.atgia);
			}
			if (value.mguqc)
			{
				nvzew.faipr(writer, value.zwqkr, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.uwwvt)
			{
				// JoinDate goes through nvzew.alceg rather than faipr, and uwwvt gates it
				// regardless of htaaq.
				nvzew.alceg(writer, value.htaaq, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (value.byjgk)
			{
				nvzew.faipr(writer, value.qkdtq, "IsPin", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// JoinedBy has no gate and is passed to ahnxp on every call.
			nvzew.ahnxp(writer, value.sajwe, "JoinedBy", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);


			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
