/*
 * Writes XML for two element types, one that may hold a MaxEntriesReturned value and one that is
 * always empty. GetInstance looks up an instance in wusvh by the key nsUri + '/' + name, and
 * creates a new one and passes it to wusvh.njbtw only when that lookup returns null.
 */
using System.Xml;
using System.Security.Cryptography;
using Rebex.Net;

#pragma warning disable 1591

namespace lhsry
{
	internal partial class PagingSerializer : zsoek
	{
        public static PagingSerializer GetInstance(string name, string nsUri)
        {
            // For example, name "Paging" with nsUri "urn:x" gives the key "urn:x/Paging".
            PagingSerializer instance = wusvh.owcxa<PagingSerializer>(nsUri + '/' + name);
            if (instance == null)
            {
                instance = new PagingSerializer(name, nsUri);
                wusvh.njbtw(instance);
            }
            return instance;
        }
		public PagingSerializer(string name, string nsuri) : base(name, nsuri)
		{
		}

		public void Serialize(XmlWriter writer, nyxss content)
		{
			// A null oeatf writes no wrapper element, so this test and the matching end test must
			// stay the same.
			if (oeatf != null) {
				writer.WriteStartElement(uzwwt.khurn(txmua), oeatf, txmua);
			}

 // The child is written only when content.tavgb is true.
 if (content.tavgb) {
			xgpiq.zbkau(writer, content.cqtai, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", agvhy.vfhst);
}
			if (oeatf != null) {
				writer.WriteEndElement();
			}
		}


	} // ~class

}


namespace lhsry
{
	internal partial class EmptyElementSerializer : zsoek
	{
        public static EmptyElementSerializer GetInstance(string name, string nsUri)
        {
            EmptyElementSerializer instance = wusvh.owcxa<EmptyElementSerializer>(nsUri + '/' + name);
            if (instance == null)
            {
                instance = new EmptyElementSerializer(name, nsUri);
                wusvh.njbtw(instance);
            }
            return instance;
        }
		public EmptyElementSerializer(string name, string nsuri) : base(name, nsuri)
		{
		}

		/// <summary>
		/// content is never read, so the output is at most one empty element.
		/// </summary>
		public void Serialize(XmlWriter writer, fjfhx content)
		{
			if (oeatf != null) {
				writer.WriteStartElement(uzwwt.khurn(txmua), oeatf, txmua);
			}

			if (oeatf != null) {
				writer.WriteEndElement();
			}
		}


	} // ~class

}
