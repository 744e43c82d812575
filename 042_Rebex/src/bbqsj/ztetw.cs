/*
 * Keeps one shared instance per server URL and namespace pair, created and registered on first
 * request, and writes an element named by fhhti that may hold a MaxEntriesReturned child in the
 * Exchange types namespace.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace bbqsj
{
   internal class ztetw: elvgs
   {
      public static ztetw afovo(string namespaceUri, string serverUrl)
      {
         ztetw item = tvtck.ikdix<ztetw>(serverUrl + "/" + namespaceUri);

         if (item == null)
         {
            item = new ztetw(namespaceUri, serverUrl);

            tvtck.dptxk(item);
         }

         return item;
      }

		public ztetw(string namespaceUri, string serviceUrl) : base(namespaceUri, serviceUrl)
		{}

      public void drzkh(XmlWriter writer, adzvk request)
      {
         if (fhhti != null)
         {
            writer.WriteStartElement(fzamb.sspci(sjjgf), fhhti, sjjgf);
         }

         if (request.cultc)
         {
            // This is written only when cultc is set, with qruwi as its value, so a request with
            // cultc false leaves the limit out.
            mcajm.aneqm(writer, request.qruwi, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", vjkoz.kzczd);
         }

         if (fhhti != null)
         {
            writer.WriteEndElement();
         }
      }
   }
}
