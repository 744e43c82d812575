/*
 * Declares the contract for an owner of gtrza nodes, whose jfhig property points back to it; it
 * also carries the lookups of lgykk, the factories of hokwo and the hfmji accessors, and must be
 * disposed. Most operations come in pairs, one overload taking a gtrza node and one a zqrvi, and
 * ajoqo maps a node to its zqrvi form.
 */
namespace tvxml
{
	using System;
	using System.Collections.Generic;
	using Rebex;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
	
	internal interface bdywb : hfmji, hokwo, IDisposable, lgykk
	{
		string qjljb { get; }
		hwykb wjagz { get; }
		object pwpvv { get; set; }
		gtrza kpfzh(gtrza khgmb, gtrza ntzjj);
		gtrza yyvnr(zqrvi prbdx, gtrza luwbs);
		gtrza hzuzo(gtrza tpuju, string gapkk);
		gtrza fdzwz(zqrvi seyrx, string rbaos);
		gtrza zzbpw(gtrza vmrnb, gtrza kmzzv);
		gtrza gdkem(gtrza obxww, zqrvi ybpbn);
		gtrza ksxxg(zqrvi vddry, gtrza nxzql);
		gtrza xnnap(gtrza ilfai, gtrza dbkkl);
		gtrza nokke(zqrvi ibspf, zqrvi kicoz);
		gtrza ydrjo(zqrvi nwcqb, gtrza viepa);
		gtrza trmrv(gtrza mpkai, zqrvi jtjps);
		gtrza spwlv(gtrza etsay);
		gtrza umozj(zqrvi iktzs);
		szjfs bspbi(zqrvi hiczo, nuaeu bmhcf);
		szjfs tqzsr(gtrza pehlq, nuaeu ltxfj);
		gtrza ednsv(zqrvi jtmhk, szjfs geviy);
		gtrza oxzml(gtrza cvkda, szjfs dbofx);
		gtrza ehsht(gtrza jfetf, eayws jtyxb);
		gtrza rwdtx(zqrvi moihy, eayws kmdfj);
		long gsfur(gtrza asviq);
		long mjjya(zqrvi pndwp);
		eayws smshz(gtrza ydnzq);
		eayws skxod(zqrvi zygcj);
		nsokb lmokx(gtrza ivkob);
		nsokb qisgi(zqrvi ntpjy);
		gtrza awcuo(gtrza fcosi, nsokb gbvly);
		gtrza plkgy(zqrvi lgkyp, nsokb pobwn);
		/// <summary>
		/// Yields TNode items for the given node, using xtcna.nnjua when the caller passes no
		/// xtcna; kxajp does the same starting from a zqrvi.
		/// </summary>
		System.Collections.Generic.IEnumerable<TNode> ysaac<TNode>(gtrza jpspr, xtcna hzzal = xtcna.nnjua) where TNode : class, gtrza;
		System.Collections.Generic.IEnumerable<TNode> kxajp<TNode>(zqrvi ffjth, xtcna xvpzo = xtcna.nnjua) where TNode : class, gtrza;
		zqrvi ajoqo(gtrza icopc);
	}
}
