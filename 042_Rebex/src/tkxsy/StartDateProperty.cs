/*
 * Reuses or creates one StartDateProperty per namespace and name, then writes a value's gtxdm as
 * StartDate, wrapped when etffm is set.
 */
using System.Xml;
using cqkve;

namespace tkxsy
{
	internal class StartDateProperty : omxvq
	{
		public static StartDateProperty GetOrCreate(string name, string ns)
		{
			// Lookup key joins namespace and name, e.g. ns "urn:a", name "b" gives "urn:a/b".
			StartDateProperty property = jmjuo.aqxsi<StartDateProperty>(ns + "/" + name);
			if (property == null)
			{
				property = new StartDateProperty(name, ns);
				// Registers the new instance so later calls with the same pair find it.
				jmjuo.wafxb(property);
			}
			return property;
		}

		public StartDateProperty(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, dtekv value)
		{
			if (this.etffm != null)
			{
				writer.WriteStartElement(bdnjd.gykny(this.kpkkk), this.etffm, this.kpkkk);
			}
			hxjey.nhdjs(writer, value.gtxdm, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", fkjqw.iinln);
			if (this.etffm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
