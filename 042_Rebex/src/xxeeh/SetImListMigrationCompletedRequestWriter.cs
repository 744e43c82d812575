/*
 * Writes a dxtgz as an XML request: an optional wrapper, the gfgof writer's output, then an
 * ImListMigrationCompleted element from data.lphzw in the messages namespace.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class SetImListMigrationCompletedRequestWriter : sqdeb<dxtgz> 
	{
		private gfgof baseWriter;
		public static SetImListMigrationCompletedRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			SetImListMigrationCompletedRequestWriter result;
			result = zisuh.wrqqn<SetImListMigrationCompletedRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new SetImListMigrationCompletedRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public SetImListMigrationCompletedRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, dxtgz data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// This value goes through ylrii.qazrt rather than the zvqnb helper used for
			// DisplayName and similar fields elsewhere, so a change to one helper does not reach
			// this element.
			ylrii.qazrt(w, data.lphzw, "ImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
