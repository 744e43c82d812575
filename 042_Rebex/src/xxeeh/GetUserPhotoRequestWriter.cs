/*
 * Writes an lpyln as an XML request: an optional wrapper, the gfgof writer's output, then Email
 * from data.woagt and SizeRequested from data.krxtt, both in the messages namespace and in that
 * order.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class GetUserPhotoRequestWriter : sqdeb<lpyln> 
	{
		private gfgof baseWriter;
		public static GetUserPhotoRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			GetUserPhotoRequestWriter result;
			result = zisuh.wrqqn<GetUserPhotoRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new GetUserPhotoRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public GetUserPhotoRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, lpyln data)
		{
			// WriteStartElement takes prefix, local name and namespace, so zimpc is the local
			// name, xtwsz is the namespace and xhyby.ddnpf(xtwsz) supplies the prefix.
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			ylrii.zvqnb(w, data.woagt, "Email", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ylrii.rjvsn(w, data.krxtt, "SizeRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
