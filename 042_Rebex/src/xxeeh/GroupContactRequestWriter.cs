/*
 * Writes a tdwvp as an XML request: an optional wrapper, the gfgof writer's output, then ContactId
 * from data.ldgrl and GroupId from data.stanp, each only when it is not null.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class GroupContactRequestWriter : sqdeb<tdwvp> 
	{
		private gfgof baseWriter;
		private rnnuv idWriter;
		public static GroupContactRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			GroupContactRequestWriter result;
			result = zisuh.wrqqn<GroupContactRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new GroupContactRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public GroupContactRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, tdwvp data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// One rnnuv field serves both ids. It is rebuilt for ContactId and then rebuilt again
			// for GroupId, so after a call it holds whichever writer ran last.
			if (data.ldgrl != null)
			{
				idWriter = rnnuv.wlalw("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idWriter.mrrhq(w, data.ldgrl);
			}
			if (data.stanp != null)
			{
				idWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				idWriter.mrrhq(w, data.stanp);
			}
			// This uses the same null test as the opening call, so the wrapper opened above is the
			// one closed here.
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
