/*
 * Writes a sorted-filtered view as XML, optionally wrapped, by handing value.dqkae to gbffd.uktct
 * as an "Order" element in the Exchange types namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using Rebex;

namespace sgekf
{
	class SortedFilteredViewElementSerializer : pcysl
	{
		/// <summary>
		/// Reuses the instance found under "rootNamespace/display", creating and registering one on
		/// a miss.
		/// </summary>
		public static SortedFilteredViewElementSerializer GetSerializer(string display,string rootNamespace)
		{
			SortedFilteredViewElementSerializer mp=aenhr.dgpeu<SortedFilteredViewElementSerializer>(rootNamespace+"/"+display);
			if(mp==null)
			{
				mp=new SortedFilteredViewElementSerializer(display,rootNamespace);
				aenhr.gdpdu(mp);
			}
			return mp;
		}
		public SortedFilteredViewElementSerializer(string display,string rootNamespace) : base(display,rootNamespace)
		{}
		public void Serialize(XmlWriter writer,qrfzk value)
		{
			if(txkaf!=null)writer.WriteStartElement(qghsu.rndig(wgxek),txkaf,wgxek);
			gbffd.uktct(writer, value.dqkae, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", siork.gbkxc);
			if(txkaf!=null)writer.WriteEndElement();
		}
	}
}
