/*
 * Writes an item's gczdb value as an Exchange StartDate XML element, optionally wrapped; instances
 * are shared per namespace and local name.
 */
namespace dkywv
{
	internal class hcdgm : lyawt
	{
		public static hcdgm cbzdk(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash; on a miss a new instance
			// is built and registered.
			var value = akrzm.anxlf<hcdgm>(namespaceUri + "/" + localName);

			if (value == null)
			{
				value = new hcdgm(localName, namespaceUri);

				akrzm.hibxv(value);
			}

			return value;
		}

		public hcdgm(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void qwxbe(System.Xml.XmlWriter writer, delfv item)
		{
			// The wrapper opens only when rarcx is set, and the same check below closes it,
			// keeping start and end elements paired.
			if (this.rarcx != null)
			{
				writer.WriteStartElement(yuyiy.cyjca(qyuod), this.rarcx, qyuod);
			}

			iywxh.zscmc(writer, item.gczdb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pystd.knwly);

			if (this.rarcx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
