/*
 * Writes a value as XML, emitting a MaxEntriesReturned child in the Exchange types namespace only
 * when its klcax flag is set.
 */
using System.Xml;

namespace msvcr
{
	internal class fgotr : xrqms
	{
		public static fgotr joewh(string name, string namespaceUri)
		{
			// Key joins namespace and name with a slash; a miss creates and registers an instance
			// for reuse.
			fgotr instance = tcirq.ntzro<fgotr>(namespaceUri + "/" + name);
			if (instance == null)
			{
				instance = new fgotr(name, namespaceUri);
				tcirq.rfejp(instance);
			}
			return instance;
		}

		
		public fgotr(string name, string namespaceUri) : base(name, namespaceUri) { }
		
		public void umnqe(XmlWriter writer, bljpn value)
		{
			if (drplj != null) writer.WriteStartElement(usggh.mznhi(wpuwp), drplj, wpuwp);

			if (value.klcax) olmws.wsznx(writer, value.ghjzg, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", qvibm.xqcwl);
			
			if (drplj != null) writer.WriteEndElement();
		}
	}
}
