/*
 * Writes a graru value as XML, wrapped in an element named efknt when that is set, with instances
 * looked up and created through zdnuw.
 */
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using Rebex.Resources;



using Rebex.Mime.Headers;

namespace telretro
{
	internal class PagingSerializer : woczo
	{
        public static PagingSerializer GetInstance(string name, string ns)
        {
            // The key is namespace, slash, name: ns "urn:x" and name "Paging" give "urn:x/Paging".
            PagingSerializer serializer = zdnuw.qjndl<PagingSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new PagingSerializer(name, ns);
                zdnuw.ccelz(serializer);
            }
            return serializer;
        }

		public PagingSerializer(string name, string ns) : base(name,ns)
		{
		}

		
		
		public void Write(System.Xml.XmlWriter writer, graru value)
		{
			if (efknt != null) 
			{
				writer.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx); 
			}
			// MaxEntriesReturned is written from uhtux only when ebpvz is true.
			if (value.ebpvz) 
			{
				wiuvf.jcudv(writer, value.uhtux, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", pvyne.dyrkd); 
			}
			if (efknt != null) 
			{
				writer.WriteEndElement();
			}
		}
	}
}
