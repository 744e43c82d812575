/*
 * Wrapper for an ItemType array, which can hold any item subclass.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ItemArrayType
	{
		public ItemType[] Items;
	}
}
