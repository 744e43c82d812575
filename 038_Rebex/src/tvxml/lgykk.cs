/*
 * Lookup contract mapping zqrvi values to gtrza nodes singly or in sequence, optionally as a TNode
 * class type, plus two boolean tests and swdat returning an iqfaq.
 */
namespace tvxml
{
	using System.Collections.Generic;
	
	internal interface lgykk
	{
		IEnumerable<gtrza> dpmvr(IEnumerable<zqrvi> sqemr);

		IEnumerable<TNode> cjhpq<TNode>(IEnumerable<zqrvi> agudi) where TNode : class, gtrza;

		gtrza acsfb(zqrvi ohsmw);

		TNode esuar<TNode>(zqrvi rgsvm) where TNode : class, gtrza;

		bool mxmvf(zqrvi ztwpx);
		
		bool zdlee(gtrza gwwwv);
			
		iqfaq swdat();
	}
}
