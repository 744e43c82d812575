/*
 * Keeps one shared instance per type/name key and writes an order value as an Order element in the
 * Exchange types namespace, optionally inside a wrapper element named by kwhil in namespace csynu.
 */
using eqssdugakfo;
using System.Xml;
using System.Xml.Serialization;
using byizj;

namespace byizj
{
    internal class hpayc : jqsqg
	{

		/// <summary>
		/// Looks up the key built as type, slash, name (type "T" and name "N" give "T/N"); on a
		/// miss it creates and registers an instance so later calls reuse it.
		/// </summary>
		public static hpayc bjtjr(string kernelName, string kernelType)
		{
			hpayc hpayc = nloyz.qscxq<hpayc>(kernelType + "/" + kernelName);
			if (hpayc == null)
			{
				hpayc = new hpayc(kernelName, kernelType);
				nloyz.tfbhr(hpayc);
			}
			return hpayc;
		}


		public hpayc(string name, string type) : base(name, type)
		{
		}

		public void mqpve(XmlWriter writer, eapru order)
		{
			if (this.kwhil != null)
			{
				writer.WriteStartElement(kmlgl.lcngx(this.csynu), this.kwhil, this.csynu);
			}
			jjcjd.eniou(writer, order.wwwnc, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", hgdpg.uijtl);
			if (this.kwhil != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
