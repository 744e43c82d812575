/*
 * Writes an uznbu as Id, TokenType and Scope children in that order, wrapped in the uhbjz element
 * when set. Id and Scope go through nvzew.ahnxp and TokenType through nvzew.cnbca.
 */
using System.Xml;

namespace alvodor
{
	internal class jewly : nchqh<uznbu>
	{
		public static jewly nawub(string elementName, string namespaceUri)
		{
			jewly instance = cilai.uohqr<jewly>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new jewly(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public jewly(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, uznbu value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			nvzew.ahnxp(writer, value.azaus, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.cnbca(writer, value.otvpe, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.oucbc, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);


			// The end call must match the conditional start, otherwise the caller's enclosing
			// element would be closed instead.
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
