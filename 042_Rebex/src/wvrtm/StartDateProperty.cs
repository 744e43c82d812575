/*
 * Finds a StartDate property by its namespace and name, creating and registering one when none is
 * found, and writes an item's StartDate value to XML.
 */
using System.Xml;


namespace wvrtm
{
	class StartDateProperty : ncnvr
	{
		public static StartDateProperty GetOrCreate(string name, string namespaceUri)
		{
			// The key joins the namespace and name with a slash, so "urn:x" and "a" give
			// "urn:x/a".
			StartDateProperty property = oqtuw.trnbg<StartDateProperty>(namespaceUri + "/" + name);
			if (property == null)
			{
				property = new StartDateProperty(name, namespaceUri);
				oqtuw.phrva(property);
			}
			return property;
		}


		public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}


		public void WriteValue(XmlWriter writer, fhvhp item)
		{
			if (ecksa != null)
			{
				writer.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);
			}
			uxwrk.mndgr(writer, item.zbnmd, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", yqwgd.aakok);
			// This repeats the check above, so an end element is written only when a start element
			// was.
			if (ecksa != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
