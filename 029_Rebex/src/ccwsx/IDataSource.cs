/*
 * A named source whose Read yields a sermo of int.
 */
using System.Collections.Concurrent;

namespace ccwsx
{
	internal interface IDataSource
	{
		sermo<int> Read();
		string Name { get; }
	}
}
