/*
 * An item with a name, a text description and an ItemInfo.
 */
using Rebex.IO;

namespace Rebex.Net.Internal
{
	internal interface INamedItem
	{
		string Name { get; }
		string GetDescription();
		ItemInfo GetInfo();
	}
}
