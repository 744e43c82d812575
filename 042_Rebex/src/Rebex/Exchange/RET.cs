/*
 * Writes an OJW value: an optional element of its own, the UZE base content, then an ItemIds list.
 * Each entry in that list is written by the LWE writer as an ItemId element.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents a request that carries a list of item ids.
	/// </summary>
	internal class RET : UTE<OJW>
    {
		private UZE baseWriter;
		private LWE itemIdWriter;

		public RET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static RET YB(string elementName, string xmlNamespace)
		{
			RET instance = HO.Q<RET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new RET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, OJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.LE != null)
			{
    				// A null LE leaves out ItemIds, while an empty LE writes an empty ItemIds
    				// element.
    				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				// The loop variable is declared as BLT and there is no runtime type dispatch, so
				// every entry goes to the same ItemId writer in list order.
				foreach (BLT item in value.LE) {
					itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
				    itemIdWriter.JB(writer, item);
				}
				}
				writer.WriteEndElement(); // ItemIds				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
