/*
 * Writes a wpfnk as an XML request: an optional wrapper, the gfgof writer's output, then a
 * ContactId element from data.pbpyx when it is not null.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class RemoveContactRequestWriter : sqdeb<wpfnk> 
	{
		private gfgof baseWriter;
		private rnnuv contactIdWriter;
		public static RemoveContactRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			RemoveContactRequestWriter result;
			result = zisuh.wrqqn<RemoveContactRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new RemoveContactRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public RemoveContactRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, wpfnk data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			if (data.pbpyx != null)
			{
				contactIdWriter = rnnuv.wlalw("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// rnnuv.wlalw is called again on each such call with the same name and namespace,
				// and its result replaces contactIdWriter.
				contactIdWriter.mrrhq(w, data.pbpyx);
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
