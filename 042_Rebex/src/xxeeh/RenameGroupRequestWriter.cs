/*
 * Writes a jjhnr as an XML request: an optional wrapper, the gfgof writer's output, a GroupId
 * element from data.squuq when it is not null, then NewDisplayName from data.lqgku.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class RenameGroupRequestWriter : sqdeb<jjhnr> 
	{
		private gfgof baseWriter;
		private rnnuv groupIdWriter;
		public static RenameGroupRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			RenameGroupRequestWriter result;
			result = zisuh.wrqqn<RenameGroupRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new RenameGroupRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public RenameGroupRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The gfgof writer shares this writer's namespace but is given a null name.
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, jjhnr data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			if (data.squuq != null)
			{
				groupIdWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdWriter.mrrhq(w, data.squuq);
			}
			// NewDisplayName is written after GroupId and outside the null test, so it goes
			// through ylrii.zvqnb even when squuq is null.
			ylrii.zvqnb(w, data.lqgku, "NewDisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
