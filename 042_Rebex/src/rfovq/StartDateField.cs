/*
 * Writes an item's start date as an Exchange StartDate element, reusing one field object per
 * namespace and name.
 */
using System.Xml;

namespace rfovq
{
	internal class StartDateField : pvdnq
	{
		public static StartDateField GetOrCreate(string name, string namespaceUri)
		{
			// The key is the namespace, a slash, then the name; a lookup miss creates and
			// registers a new field.
			StartDateField field = lidmc.dtzlp<StartDateField>(namespaceUri + "/" + name);
			if (field == null)
			{
				field = new StartDateField(name, namespaceUri);
				lidmc.llgfy(field);
			}
			return field;
		}

		public StartDateField(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, gfptx item)
		{
			// A non-null iuswq wraps the value in a matching start and end element.
			if (iuswq != null)
			{
				writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
			}
			xtcit.eepnn(writer, item.elmnw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pbmkp.qorri);
			if (iuswq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
