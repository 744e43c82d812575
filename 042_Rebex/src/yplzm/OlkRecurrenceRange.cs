/*
 * Returns one shared instance per namespace and name pair, and writes a property's value as a
 * StartDate element, optionally inside a wrapper element.
 */
using System.Xml;
using yplzm;

namespace yplzm
{
	internal class OlkRecurrenceRange : ijiyd
	{
		public static OlkRecurrenceRange GetOrCreate(string name, string ns)
		{
			// The lookup key is the namespace, a slash, then the name; on a miss the new instance
			// is registered so later calls share it.
			OlkRecurrenceRange field = vqeau.ztdaj<OlkRecurrenceRange>(ns + "/" + name);
			if (field == null)
			{
				field = new OlkRecurrenceRange(name, ns);
				vqeau.yvvsd(field);
			}
			return field;
		}

		public OlkRecurrenceRange(string n, string ns)
			: base(n, ns)
		{
		}

		public void WriteStartDate(XmlWriter xmlWriter, fnmkp property)
		{
			if (zqjae != null)
			{
				xmlWriter.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
			}
			bcyql.lwncl(xmlWriter, property.jmthb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", qccmu.slajw);
			// Uses the same check as the opening so the wrapper element is always closed.
			if (zqjae != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
