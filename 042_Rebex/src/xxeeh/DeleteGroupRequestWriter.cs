/*
 * Writes an adsiz as an XML request: an optional wrapper, the gfgof writer's output, then a
 * GroupId element from data.ofqkt when that value is not null. GetOrCreate returns a writer found
 * under the namespace/name key, or builds a new one.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class DeleteGroupRequestWriter : sqdeb<adsiz> 
	{
		private gfgof baseWriter;
		private rnnuv groupIdWriter;
		public static DeleteGroupRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			DeleteGroupRequestWriter result;
			result = zisuh.wrqqn<DeleteGroupRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new DeleteGroupRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public DeleteGroupRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, adsiz data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// A null ofqkt leaves GroupId out entirely. Each call that writes it reassigns the
			// groupIdWriter field.
			if (data.ofqkt != null)
			{
				groupIdWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdWriter.mrrhq(w, data.ofqkt);
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
