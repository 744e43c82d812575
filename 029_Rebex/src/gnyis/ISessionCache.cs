/*
 * Cache of ayhsf items with lookup and containment checks by oikpv key, enumeration, snapshot,
 * count, add and clear, plus Purge returning an int.
 */
using System;
using System.Collections.Generic;

using Rebex.Security.Cryptography;

namespace gnyis;

interface ISessionCache : IDisposable
{
	IEnumerable<ayhsf> Items { get; }
	shnnd<ayhsf> Snapshot { get; }
	int Count { get; }
	shnnd<ayhsf> Find(oikpv key);
	int Purge();
	bool Contains(oikpv key);
	void Add(ayhsf item);
	void Clear();
}
