/*
 * Extends pctcd with several typed values, a byte cwyql, a bool flag and a vqbwh list.
 */
using System.Collections.Generic;
using Rebex.Net;

namespace sjqkt;

internal interface feozr : pctcd
{
	kcejr ggfiv { get; }

	pcnvw oyjmg { get; }

	khyxx xcmrj { get; }

	bool yjauw { get; }

	cwyql<byte> dbfbz { get; }

	List<vqbwh> ocmdv { get; }
}
