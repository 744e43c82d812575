/*
 * Writes a property path as one of three field URI elements, chosen by the exact runtime type of
 * value.noyyi, optionally wrapped in an element named by lpcue. GetInstance uses the same
 * lookup-or-create keying on ns + "/" + elementName as SortOrderElement. On each call, Write
 * obtains a child writer from the matching factory, stores it in the corresponding field and
 * delegates to that writer's pjnyh.
 */
using System.Xml;
using iivul;

namespace iivul
{
	/// <summary>
	/// Writes a property path as an indexed, extended or plain field URI.
	/// </summary>
	internal class PropertyPathElement : epolu
	{
		private jqnii indexedFieldUriElement;
		private lwuog extendedFieldUriElement;
		private fgnep fieldUriElement;

		public static PropertyPathElement GetInstance(string elementName, string ns)
		{
			PropertyPathElement child = nsyjw.uawbk<PropertyPathElement>(ns + "/" + elementName);
			if (child == null)
			{
				child = new PropertyPathElement(elementName, ns);
				nsyjw.kqdce(child);
			}
			return child;
		}

		public PropertyPathElement(string elementName, string ns)
			: base(elementName, ns)
		{
		}

		public void Write(XmlWriter writer, hagpk value)
		{
			if (lpcue != null)
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);

			if (value.noyyi != null)
			{
				// The tests compare exact types, so a subclass of oiujo, asdeh or ovmym matches
				// none of them and nothing is written between the wrapper tags; a null noyyi
				// likewise produces only the wrapper.
				if (value.noyyi.GetType() == typeof(oiujo))
				{
					indexedFieldUriElement = jqnii.zlsxk("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriElement.pjnyh(writer, (oiujo)(object)value.noyyi);
				}
				if (value.noyyi.GetType() == typeof(asdeh))
				{
					extendedFieldUriElement = lwuog.lpxer("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriElement.pjnyh(writer, (asdeh)(object)value.noyyi);
				}
				if (value.noyyi.GetType() == typeof(ovmym))
				{
					fieldUriElement = fgnep.mslev("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriElement.pjnyh(writer, (ovmym)(object)value.noyyi);
				}
			}

			if (lpcue != null)
				writer.WriteEndElement();
		}
	} /* PropertyPathElement */
} /* iivul */
