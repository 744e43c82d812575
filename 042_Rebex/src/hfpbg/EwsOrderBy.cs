/*
 * Serializes an order setting to XML inside an optional wrapper element; GetInstance reuses an
 * instance looked up by schema and element name.
 */
using System.Xml;

namespace hfpbg
{
	/// <summary>
	/// Specifies the order by element
	/// </summary>
	internal class EwsOrderBy : brpds
	{
		public static EwsOrderBy GetInstance(string elementName, string schema)
		{
			// The lookup key is schema, a slash, then the name; for example "s" and "Order" give
			// "s/Order".
			EwsOrderBy ewsOrderBy = hnyek.wtspy<EwsOrderBy>(schema + "/" + elementName);
			if (ewsOrderBy == null)
			{
				ewsOrderBy = new EwsOrderBy(elementName, schema);
				hnyek.oowzj(ewsOrderBy);
			}
			return ewsOrderBy;
		}

		public EwsOrderBy(string elementName, string schema)
			: base(elementName, schema)
		{
		}

		public void Write(XmlWriter wr, guvxt p)
		{
			if (null != hjojw)
			{
				// The wrapper is written only when hjojw is set, and the same test guards its end
				// element so the two stay paired.
				wr.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			ebjoj.dxtwh(wr, p.xvunc, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", tawsy.ldudk);
			if (null != hjojw)
			{
				wr.WriteEndElement();
			}
		}
	}
}
