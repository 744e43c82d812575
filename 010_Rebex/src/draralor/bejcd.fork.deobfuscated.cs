/*
 * Contract for a collection of vnyuc entries known by name, found by name, mjaeq node or dxtkw
 * path, each with an overload taking a fallback vnyuc. With, Without, Merge and Transform return
 * an IProviderMap, so callers receive changes as a returned map.
 */
using System;
using System.Collections.Generic;

namespace draralor
{
	internal interface IProviderMap
	{
		bool IsEmpty { get; }

		vnyuc FindByName(string name);

		vnyuc FindByName(string name, vnyuc fallback);

		vnyuc FindByNode(mjaeq node);

		vnyuc FindByNode(mjaeq node, vnyuc fallback);

		vnyuc FindByPath(dxtkw path);

		vnyuc FindByPath(dxtkw path, vnyuc fallback);

		IEnumerable<string> GetNames();

		IEnumerable<vnyuc> GetProviders();

		IProviderMap With(string name, vnyuc provider);

		IProviderMap Without(string name);

		IProviderMap Merge(IProviderMap other);

		IProviderMap Transform(Func<IProviderMap, IProviderMap> transform);
	}
}
