/*
 * Set of providers keyed by name, found by name, node or path, with overloads that take a fallback
 * provider; jigyb, aivbs, sbljm and sirpx return an ssrwe instead of being void.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface ssrwe
	{
		bool arael { get; }

		ftkuq jnhia(string name);

		ftkuq symtx(string name, ftkuq defaultProvider);

		ftkuq sqywr(atzyw node);

		ftkuq lhwlh(atzyw node, ftkuq defaultProvider);

		ftkuq unkcy(kpyfk path);

		ftkuq vjild(kpyfk path, ftkuq defaultProvider);

		ssrwe jigyb(string name, ftkuq provider);

		ssrwe aivbs(Func<ssrwe, ssrwe> update);

		ssrwe sbljm(string name);

		ssrwe sirpx(ssrwe other);

		IEnumerable<string> lbwet();

		IEnumerable<ftkuq> pwrbg();
	}
}
