/*
 * Writes a StartDate value to XML: GetOrCreate looks up an element by the key ns + "/" + name and
 * creates and registers one when the lookup returns null, and Write emits the value, optionally
 * wrapped.
 */
namespace czpti
{
	class StartDateElement : zvbxx
	{
		public static StartDateElement GetOrCreate(string name, string ns)
		{
			StartDateElement element;
			// For example, name "StartDate" and ns "t" give the key "t/StartDate".
			element = swofx.rmcfm<StartDateElement>(ns + "/" + name);
			if (element == null)
			{
				element = new StartDateElement(name, ns);
				swofx.myyhn(element);
			}
			return element;
		}
		public StartDateElement(string name, string ns) : base(name, ns)
		{
		}
		public void Write(System.Xml.XmlWriter writer, zffil value)
		{
			if (btflv != null)
			{
				writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
			}
			hjlpm.qtqoq(writer, value.vnwrt, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ugggb.pyxfi);
			// Closes the wrapper only when it was opened above, which keeps the start and end
			// elements balanced.
			if (btflv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
