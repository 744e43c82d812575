/*
 * Keeps one shared instance per server URL and namespace pair, and writes an empty XML element
 * named by the inherited fhhti in namespace sjjgf when fhhti is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace bbqsj
{
   internal class ypaky: elvgs
   {
      public static ypaky sercg(string namespaceUri, string serverUrl)
      {
         ypaky item = tvtck.ikdix<ypaky>(serverUrl + "/" + namespaceUri);

         if (item == null)
         {
            item = new ypaky(namespaceUri, serverUrl);

            tvtck.dptxk(item);
         }

         return item;
      }

		public ypaky(string namespaceUri, string serviceUrl) : base(namespaceUri, serviceUrl)
		{}

      public void olsng(XmlWriter writer, hberu request)
      {
         if (fhhti != null)
         {
            writer.WriteStartElement(fzamb.sspci(sjjgf), fhhti, sjjgf);
         }

         if (fhhti != null)
         {
            writer.WriteEndElement();
         }
      }
   }
}
