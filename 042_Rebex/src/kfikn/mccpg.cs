/*
 * Reuses one property object per path and name, and writes an item's start date to XML, wrapped in
 * an outer element when kuzhv is set.
 */
using System.Xml;

namespace kfikn
{
	internal class mccpg : jijhb
	{
		public static mccpg peapp(string name, string path)
		{
			// The lookup key is path, a slash, then name.
			mccpg property = pdlki.ackyd<mccpg>(path + "/" + name);
			if (property == null)
			{
				property = new mccpg(name, path);
				// Registering the new instance lets later calls with the same key get it back.
				pdlki.khlbe(property);
			}
			return property;
		}

		public mccpg(string name, string path)
			: base(name, path)
		{
		}

		public void iwmdx(XmlWriter writer, fsyaj item)
		{
			if (kuzhv != null)
			{
				writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
			}
			brgln.okzyv(writer, item.ydgeo, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", cihzi.szvma);
			// Closes the wrapper only if it was opened above, keeping the XML balanced.
			if (kuzhv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
