/*
 * Contract holding an IProviderMap that can be reset, replaced, added to, updated through a
 * function, or returned as a pqplq.
 */
using System;

namespace draralor
{
	internal interface IProviderMapHolder
	{
		void Reset();

		void SetMap(IProviderMap map);

		void AddMap(IProviderMap map);

		IProviderMap GetMap();

		void UpdateMap(Func<IProviderMap, IProviderMap> update);

		pqplq GetSnapshot();
	}
}
