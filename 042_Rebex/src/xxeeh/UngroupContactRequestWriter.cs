/*
 * Writes a uepej as an XML request: an optional wrapper, the gfgof writer's output, then ContactId
 * from data.fiyup and GroupId from data.gkimq, each only when it is not null.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class UngroupContactRequestWriter : sqdeb<uepej> 
	{
		private gfgof baseWriter;
		private rnnuv idWriter;
		public static UngroupContactRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			UngroupContactRequestWriter result;
			result = zisuh.wrqqn<UngroupContactRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new UngroupContactRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public UngroupContactRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, uepej data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// idWriter is reused for both ids. A call with both set builds it twice, first for
			// ContactId and then for GroupId. With neither set, only the wrapper and the base
			// content are written.
			if (data.fiyup != null)
			{
				idWriter = rnnuv.wlalw("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idWriter.mrrhq(w, data.fiyup);
			}
			if (data.gkimq != null)
			{
				idWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idWriter.mrrhq(w, data.gkimq);
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
