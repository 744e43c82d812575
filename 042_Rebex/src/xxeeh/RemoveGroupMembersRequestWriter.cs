/*
 * Writes a ymxma as an XML request: an optional wrapper, the gfgof writer's output, then a GroupId
 * element from data.rfbpk when it is not null.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class RemoveGroupMembersRequestWriter : sqdeb<ymxma> 
	{
		private gfgof baseWriter;
		private rnnuv groupIdWriter;
		public static RemoveGroupMembersRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			RemoveGroupMembersRequestWriter result;
			result = zisuh.wrqqn<RemoveGroupMembersRequestWriter>(xmlNamespace + "/" + elementName);
			// A miss on the namespace/name key builds a new writer and passes it to zisuh.gbcdu
			// before returning it.
			if (result == null)
			{
				result = new RemoveGroupMembersRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public RemoveGroupMembersRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, ymxma data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// When rfbpk is null, only the wrapper and the base content are written.
			if (data.rfbpk != null)
			{
				groupIdWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdWriter.mrrhq(w, data.rfbpk);
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
