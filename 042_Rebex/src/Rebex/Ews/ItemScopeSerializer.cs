/*
 * Gives the XML text for an ItemScope, NormalItems or NormalAndAssociatedItems, which Write puts
 * into an XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ItemScopeSerializer
	{
		public static void Write(XmlWriter writer, ItemScope value)
		{
			ItemScope option = value;
			switch (option)
			{
			case ItemScope.NormalItems:
				writer.WriteValue("NormalItems");
				return;
			case ItemScope.NormalAndAssociatedItems:
				writer.WriteValue("NormalAndAssociatedItems");
				return;
			}
			// Any other value, such as an integer cast to ItemScope, throws instead of writing
			// text.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ItemScope value)
		{
			ItemScope option = value;
			switch (option)
			{
			case ItemScope.NormalItems:
				return "NormalItems";
			case ItemScope.NormalAndAssociatedItems:
				return "NormalAndAssociatedItems";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
