/*
 * Writes a swwwt as an XML request: an optional wrapper, the gfgof writer's output, then
 * TelUriAddress, ImContactSipUriAddress and ImTelephoneNumber from yxvwj, kbgtx and dunph, and
 * finally GroupId from data.oqnec when it is not null.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class TelUriContactRequestWriter : sqdeb<swwwt> 
	{
		private gfgof baseWriter;
		private rnnuv groupIdWriter;
		public static TelUriContactRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			TelUriContactRequestWriter result;
			result = zisuh.wrqqn<TelUriContactRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new TelUriContactRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public TelUriContactRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, swwwt data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// Unlike GroupId below, the three address calls have no null test in this method. They
			// always run, in this order, before GroupId.
			ylrii.zvqnb(w, data.yxvwj, "TelUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ylrii.zvqnb(w, data.kbgtx, "ImContactSipUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ylrii.zvqnb(w, data.dunph, "ImTelephoneNumber", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (data.oqnec != null)
			{
				// groupIdWriter is replaced on each call that has a group id.
				groupIdWriter = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				groupIdWriter.mrrhq(w, data.oqnec);
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
