using System;
using Rebex;
using Rebex.Net.Ews;

namespace byizj
{
	internal class SimplePropertyDefinition : jqsqg
	{
		/// <summary>
		/// Gets a property definition instance from a simple property name and type.
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <param name="type">Type of the property</param>
		/// <returns>Property definition instance that represents the simple property name and type</returns>
		public static SimplePropertyDefinition GetOrCreate(string propertyName, string type)
		{
			// property may be in cache; if not, create it and insert it to 
			// the cache so that the next call with the same params uses the cached instance
			var def = nloyz.qscxq<SimplePropertyDefinition>(type + '/' + propertyName);
			// The lookup key is the type, a slash, then the name, so type "String" with name
			// "Subject" gives "String/Subject".
			if (def == null)
			{
				def = new SimplePropertyDefinition(propertyName, type);
				nloyz.tfbhr(def);
			}
			return def;
		}

		public SimplePropertyDefinition(string name, string type)
			:base(name, type)
		{
		}

		public void WriteFormat(System.Xml.XmlWriter writer, iiqkl value)
		{
			// The wrapping element is written only when kwhil is set; the closing check below must
			// test the same condition, or the XML is left unbalanced.
			if (kwhil != null)
				writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);

			jjcjd.eniou(writer, (Enum)value.qwcbs, "Format"/*NOXLATE*/, "http://schemas.microsoft.com/exchange/services/2006/types"/*NOXLATE*/, hgdpg.uijtl);
			
			if (kwhil != null)
				writer.WriteEndElement();
		}
	}
}
