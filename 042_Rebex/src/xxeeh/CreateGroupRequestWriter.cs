/*
 * Writes a popbx as an XML request: an optional wrapper element, then the shared gfgof writer's
 * output for the same object, then a DisplayName element from data.cjvyq.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class CreateGroupRequestWriter : sqdeb<popbx> 
	{
		private gfgof baseWriter;
		public static CreateGroupRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			CreateGroupRequestWriter result;
			// The lookup key joins namespace and name with a slash, so GetOrCreate("CreateGroup",
			// "ns") looks up "ns/CreateGroup"; only a null result leads to a new writer.
			result = zisuh.wrqqn<CreateGroupRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new CreateGroupRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public CreateGroupRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, popbx data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			ylrii.zvqnb(w, data.cjvyq, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
