/*
 * Writes a value's orilv as an `Order` element in the Exchange types namespace, inside an optional
 * wrapper element named by lpcue. GetInstance returns the instance that nsyjw.uawbk finds under
 * the key ns + "/" + elementName; if none is found, it constructs one and registers it through
 * nsyjw.kqdce.
 */
using System.Xml;
using iivul;

namespace iivul
{
	/// <summary>
	/// Writes the `Order` element holding a sort direction.
	/// </summary>
	internal class SortOrderElement : epolu
	{
		public static SortOrderElement GetInstance(string elementName, string ns)
		{
			SortOrderElement child = nsyjw.uawbk<SortOrderElement>(ns + "/" + elementName);
			if (child == null)
			{
				child = new SortOrderElement(elementName, ns);
				nsyjw.kqdce(child);
			}
			return child;
		}

		public SortOrderElement(string elementName, string ns)
			: base(elementName, ns)
		{
		}


		public void Write(XmlWriter writer, nioyo value)
		{
			// Both the start and the end of the wrapper are gated on lpcue, which keeps the output
			// balanced; when lpcue is null, only the Order element is written.
			if (lpcue != null)
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);

			ohthr.gwpes(writer, value.orilv, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ymvxl.iadvw);

			if (lpcue != null)
				writer.WriteEndElement();
		}
	} /* SortOrderElement */
} /* iivul */
