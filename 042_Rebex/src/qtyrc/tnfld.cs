/*
 * Finds or creates tnfld items by parent and id, and writes each one as an empty XML element when
 * tcmqm is set.
 */
using System.Xml;
using System.Net.Security;
using System.Diagnostics.CodeAnalysis;
using ns = Rebex.Net;
namespace qtyrc
{
	internal class tnfld : vxjaw
	{
		public static tnfld xwpeo(string id, string parent)
		{
			// The lookup key joins parent and id with a slash: parent "a" and id "b" give "a/b".
			tnfld item = bdsin.czmyb<tnfld>(parent + "/" + id);
			if (item == null)
			{
				item = new tnfld(id, parent);
				bdsin.xqlqt(item);
			}
			return item;
		}

		public tnfld(string id, string parent) : base(id, parent) {	}

		public void ydmif(XmlWriter writer, zloly context)
		{
			if (tcmqm != null)
			{
				// The element's local name is tcmqm, its namespace is qckuw, and its prefix is
				// derived from qckuw.
				writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm,qckuw);
			}
			if (tcmqm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
