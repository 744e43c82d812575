/*
 * Named combinations of ubfjb flags, each a compile-time constant built by OR-ing ubfjb members,
 * so its numeric value follows from the ubfjb member values and changes with them. Many sets share
 * members, so some are exact unions or supersets of others. The constants list members instead of
 * referencing each other, so those relations hold only while the lists are edited together.
 */
using Rebex.Common;

namespace algut;

internal static class lqsxa
{
	/// <summary>
	/// Every fgglt member outside ybnch, vizdy and dpryn, the three members of urocy, also appears
	/// in lifsh.
	/// </summary>
	public const ubfjb fgglt = ubfjb.sztly | ubfjb.qulna | ubfjb.iowkz | ubfjb.gdugw | ubfjb.gxmrx | ubfjb.ptnat | ubfjb.fkzch | ubfjb.nlyed | ubfjb.lmkct | ubfjb.kzwfw | ubfjb.sesep | ubfjb.ezmpw | ubfjb.avoid | ubfjb.wjvof | ubfjb.tyrjs | ubfjb.afidq | ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr | ubfjb.ybnch | ubfjb.vizdy | ubfjb.dpryn | ubfjb.djbtc | ubfjb.jiezx;

	/// <summary>
	/// bzutb equals ociwi plus ytaya, xficq, mbhxl and rpzbm, and every member of jqipl also lies
	/// inside bzutb.
	/// </summary>
	public const ubfjb bzutb = ubfjb.gxmrx | ubfjb.ptnat | ubfjb.ytaya | ubfjb.fkzch | ubfjb.xficq | ubfjb.nlyed | ubfjb.sesep | ubfjb.ezmpw | ubfjb.tyrjs | ubfjb.afidq | ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.mbhxl | ubfjb.rpzbm | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr | ubfjb.ybnch | ubfjb.vizdy | ubfjb.dpryn;

	/// <summary>
	/// ornyz, with 14 members, is exactly tzgon | tosxx | rialx, so adding or removing a member in
	/// any of those three without changing ornyz breaks that equality.
	/// </summary>
	public const ubfjb ornyz = ubfjb.peepa | ubfjb.ktxyu | ubfjb.izwdi | ubfjb.xkqxm | ubfjb.auhpa | ubfjb.zktnn | ubfjb.jjlpj | ubfjb.yxhfy | ubfjb.qarhr | ubfjb.hixkt | ubfjb.urffh | ubfjb.awern | ubfjb.bsfdy | ubfjb.okqhq;

	public const ubfjb hkvax = ubfjb.peepa | ubfjb.ktxyu | ubfjb.bppno | ubfjb.izwdi | ubfjb.xkqxm | ubfjb.auhpa | ubfjb.ompof | ubfjb.zktnn | ubfjb.jjlpj | ubfjb.bsfdy | ubfjb.vsbbl | ubfjb.okqhq;

	public const ubfjb ybkhk = ubfjb.peepa | ubfjb.ktxyu | ubfjb.bppno | ubfjb.izwdi | ubfjb.xkqxm | ubfjb.auhpa | ubfjb.ompof | ubfjb.zktnn | ubfjb.jjlpj | ubfjb.sztly | ubfjb.qulna | ubfjb.vojcb | ubfjb.awern | ubfjb.bugoi | ubfjb.iowkz | ubfjb.gdugw | ubfjb.gxmrx | ubfjb.ptnat | ubfjb.fkzch | ubfjb.nlyed | ubfjb.lmkct | ubfjb.kzwfw | ubfjb.sesep | ubfjb.ezmpw | ubfjb.kwhte | ubfjb.zqdwl | ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.eiwug | ubfjb.qpahr | ubfjb.ybnch | ubfjb.dpryn;

	public const ubfjb tmooh = ubfjb.yxhfy | ubfjb.qarhr | ubfjb.rgark | ubfjb.kgyhw | ubfjb.dbqyj | ubfjb.hixkt | ubfjb.urffh | ubfjb.wbedd | ubfjb.ytaya | ubfjb.xficq | ubfjb.mbhxl | ubfjb.rpzbm;

	public const ubfjb gxkru = ubfjb.yxhfy | ubfjb.qarhr | ubfjb.rgark | ubfjb.kgyhw | ubfjb.dbqyj | ubfjb.hixkt | ubfjb.urffh | ubfjb.wbedd | ubfjb.vojcb | ubfjb.awern | ubfjb.bugoi | ubfjb.iowkz | ubfjb.gdugw | ubfjb.ytaya | ubfjb.fkzch | ubfjb.xficq | ubfjb.nlyed | ubfjb.faquv | ubfjb.qxbcb | ubfjb.mbhxl | ubfjb.rpzbm | ubfjb.dpryn | ubfjb.bsfdy | ubfjb.vsbbl | ubfjb.okqhq | ubfjb.vjkrt | ubfjb.cnvve | ubfjb.djbtc | ubfjb.jiezx;

	/// <summary>
	/// Every member of tziuv also appears in nxshr, so a value that matches tziuv also overlaps
	/// nxshr.
	/// </summary>
	public const ubfjb tziuv = ubfjb.avoid | ubfjb.wjvof | ubfjb.tyrjs | ubfjb.afidq | ubfjb.bgvyn | ubfjb.stssl | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.vizdy;

	public const ubfjb nxshr = ubfjb.lmkct | ubfjb.kzwfw | ubfjb.sesep | ubfjb.ezmpw | ubfjb.kwhte | ubfjb.zqdwl | ubfjb.avoid | ubfjb.wjvof | ubfjb.tyrjs | ubfjb.afidq | ubfjb.bgvyn | ubfjb.stssl | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr | ubfjb.ybnch | ubfjb.vizdy;

	public const ubfjb hhfhd = ubfjb.ompof | ubfjb.rgark | ubfjb.bugoi | ubfjb.kwhte | ubfjb.bgvyn | ubfjb.vsbbl;

	public const ubfjb lifsh = ubfjb.sztly | ubfjb.qulna | ubfjb.kgyhw | ubfjb.dbqyj | ubfjb.iowkz | ubfjb.gdugw | ubfjb.gxmrx | ubfjb.ptnat | ubfjb.ytaya | ubfjb.fkzch | ubfjb.xficq | ubfjb.nlyed | ubfjb.lmkct | ubfjb.kzwfw | ubfjb.sesep | ubfjb.ezmpw | ubfjb.avoid | ubfjb.wjvof | ubfjb.tyrjs | ubfjb.afidq | ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.mbhxl | ubfjb.rpzbm | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr | ubfjb.vjkrt | ubfjb.cnvve | ubfjb.djbtc | ubfjb.jiezx;

	public const ubfjb jqipl = ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.mbhxl | ubfjb.rpzbm | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr;

	/// <summary>
	/// All three urocy members also appear in ociwi, bzutb and fgglt.
	/// </summary>
	public const ubfjb urocy = ubfjb.ybnch | ubfjb.vizdy | ubfjb.dpryn;

	/// <summary>
	/// tpscg is exactly tzgon | tosxx | vojcb.
	/// </summary>
	public const ubfjb tpscg = ubfjb.peepa | ubfjb.izwdi | ubfjb.xkqxm | ubfjb.zktnn | ubfjb.jjlpj | ubfjb.yxhfy | ubfjb.hixkt | ubfjb.urffh | ubfjb.vojcb;

	public const ubfjb rbnqd = ubfjb.bppno | ubfjb.xkqxm | ubfjb.auhpa | ubfjb.ompof | ubfjb.zktnn | ubfjb.jjlpj | ubfjb.sztly | ubfjb.qulna | ubfjb.yxhfy | ubfjb.qarhr | ubfjb.rgark | ubfjb.kgyhw | ubfjb.dbqyj | ubfjb.hixkt | ubfjb.urffh | ubfjb.wbedd | ubfjb.vojcb | ubfjb.awern | ubfjb.bugoi | ubfjb.iowkz | ubfjb.gdugw | ubfjb.lmkct | ubfjb.kzwfw | ubfjb.kwhte | ubfjb.zqdwl | ubfjb.avoid | ubfjb.wjvof | ubfjb.bgvyn | ubfjb.stssl | ubfjb.vsbbl | ubfjb.okqhq | ubfjb.djbtc | ubfjb.jiezx;

	/// <summary>
	/// tzgon and tosxx are reused inside tpscg and ornyz, and the two sets share no member.
	/// </summary>
	public const ubfjb tzgon = ubfjb.peepa | ubfjb.izwdi | ubfjb.xkqxm | ubfjb.yxhfy;

	public const ubfjb tosxx = ubfjb.zktnn | ubfjb.jjlpj | ubfjb.hixkt | ubfjb.urffh;

	public const ubfjb rialx = ubfjb.peepa | ubfjb.ktxyu | ubfjb.izwdi | ubfjb.auhpa | ubfjb.qarhr | ubfjb.awern | ubfjb.bsfdy | ubfjb.okqhq;

	public const ubfjb ociwi = ubfjb.gxmrx | ubfjb.ptnat | ubfjb.fkzch | ubfjb.nlyed | ubfjb.sesep | ubfjb.ezmpw | ubfjb.tyrjs | ubfjb.afidq | ubfjb.ytnae | ubfjb.abbau | ubfjb.faquv | ubfjb.qxbcb | ubfjb.nibuy | ubfjb.qdvqc | ubfjb.eiwug | ubfjb.qpahr | ubfjb.ybnch | ubfjb.vizdy | ubfjb.dpryn;
}
