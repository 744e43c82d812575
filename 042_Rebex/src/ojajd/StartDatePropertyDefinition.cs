/*
 * Looks up a property definition in a shared registry under a "typeName/name" key, creating and
 * registering it on first request, and writes an item's StartDate value as XML.
 */
using System.Xml;

namespace ojajd
{
	internal class StartDatePropertyDefinition : umjqr
	{
		public static StartDatePropertyDefinition GetOrCreate(string name, string typeName)
		{
			// For example, typeName "T" and name "N" give the key "T/N".
			StartDatePropertyDefinition definition = dmgng.nvwcg<StartDatePropertyDefinition>(typeName + "/" + name);
			if (definition == null)
			{
				definition = new StartDatePropertyDefinition(name, typeName);
				dmgng.kgqki(definition);
			}
			return definition;
		}

		public StartDatePropertyDefinition(string name, string typeName) : base(name, typeName)
		{
		}

		public void WriteValue(XmlWriter writer, bzmpi item)
		{
			// A wrapper element is written only when kjijm is set, so the start and end calls must
			// stay paired.
			if (this.kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(this.epsol), this.kjijm, this.epsol);
			}
			// The value comes from item.yyuua and is written as StartDate in the Exchange types
			// namespace.
			uxlcw.mipxj(writer, item.yyuua, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", dymcd.akjke);
			if (this.kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
