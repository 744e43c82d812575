/*
 * Writes an fjoxq as an XML request: an optional wrapper, the gfgof writer's output, then
 * SmtpAddress from data.lecyq followed by DisplayName from data.cmiqw, both through ylrii.zvqnb in
 * the messages namespace.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class NewImContactRequestWriter : sqdeb<fjoxq> 
	{
		private gfgof baseWriter;
		public static NewImContactRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			NewImContactRequestWriter result;
			result = zisuh.wrqqn<NewImContactRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new NewImContactRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public NewImContactRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The base writer gets a null name and this writer's namespace. It is built once per
			// instance and reused by every mrrhq call.
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, fjoxq data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			// The gfgof output comes first, so its elements precede SmtpAddress and DisplayName
			// inside the wrapper.
			baseWriter.vxjfp(w, data);
			ylrii.zvqnb(w, data.lecyq, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ylrii.zvqnb(w, data.cmiqw, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
