/*
 * Writes a value's captm as a Format element in the Exchange types namespace, optionally wrapped
 * in an element named oeatf, and reuses instances keyed by schema name and token.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace lhsry
{
	internal class ConvertFormatSerializer : zsoek
	{
		public static ConvertFormatSerializer GetInstance(string token, string schemaName)
		{
			ConvertFormatSerializer serializer = wusvh.owcxa<ConvertFormatSerializer>(schemaName + "/" + token);
			// A null lookup builds the instance and hands it to wusvh.njbtw.
			if (serializer == null)
			{
				serializer = new ConvertFormatSerializer(token, schemaName);
				wusvh.njbtw(serializer);
			}
			return serializer;
		}

		public ConvertFormatSerializer(string token, string schemaName)
			: base(token, schemaName)
		{
		}

		public void Serialize(XmlWriter writer, iggly value)
		{
			if (oeatf != null)
			{
				writer.WriteStartElement(uzwwt.khurn(txmua), oeatf, txmua);
			}
			xgpiq.mizyv(writer, value.captm, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", agvhy.vfhst);
			// Closes the wrapper only when one was opened.
			if (oeatf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
