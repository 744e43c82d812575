/*
 * Looks up or creates paging element instances by namespace and local name, and writes each one as
 * an XML element that holds an Exchange Web Services MaxEntriesReturned child when the view's
 * cafba flag is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.IO;
using Rebex.IO.Compression;

namespace vhsdr
{
	internal class PagingViewElement : hodil
	{
		public static PagingViewElement GetOrCreate(string localName, string namespaceUri)
		{
			PagingViewElement element=jcmhq.xlbne<PagingViewElement>(namespaceUri+"/"+localName);
			if (element == null)
			{
				element = new PagingViewElement(localName, namespaceUri);
				jcmhq.zelnz(element);
			}
			return element;
		}

		public  PagingViewElement(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		public void Write(XmlWriter writer, coibt view)
		{
			if (lhfxj != null)
			{
				writer.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);
			}
			// If lhfxj is null, no wrapper is opened, so the child lands directly inside whatever
			// element the writer currently has open.
			if (view.cafba)
			{
				// The value comes from view.aobtj and is passed to irbyj.vduor along with
				// qhhai.pvsqb.
				irbyj.vduor(writer, view.aobtj, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", qhhai.pvsqb);
			}
			if (lhfxj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
