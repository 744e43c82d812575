/*
 * Named sets of qbbma members, each built at compile time by OR-ing members together. The sets
 * overlap heavily, and several sit wholly inside others, as noted at each constant. Because they
 * are const, their values are copied into every place in the assembly that uses them. Editing a
 * set therefore changes every such use at once, with no lookup at run time.
 */
namespace ollck;

internal static class CipherSuiteGroups
{
	/// <summary>
	/// Like Group2, this ends with the three members that make up Group13. Every Group12 member
	/// also appears in Group2, but hylon and thadb are missing here.
	/// </summary>
	public const qbbma Group1 = qbbma.atkbc | qbbma.hnvsk | qbbma.zslwn | qbbma.esoon | qbbma.rdodl | qbbma.azacv | qbbma.bqlpp | qbbma.smuxe | qbbma.fyuzr | qbbma.nnkee | qbbma.gmdjh | qbbma.yheug | qbbma.fuegw | qbbma.cdevg | qbbma.qbnja | qbbma.nttyr | qbbma.uvwot | qbbma.renri | qbbma.igngo | qbbma.vrpqp | qbbma.mglde | qbbma.vsuee | qbbma.mzknr | qbbma.mwtkj | qbbma.btkfi | qbbma.weruz | qbbma.sakua;

	public const qbbma Group2 = qbbma.rdodl | qbbma.azacv | qbbma.jmwhq | qbbma.bqlpp | qbbma.vymar | qbbma.smuxe | qbbma.gmdjh | qbbma.yheug | qbbma.qbnja | qbbma.nttyr | qbbma.uvwot | qbbma.renri | qbbma.igngo | qbbma.vrpqp | qbbma.hylon | qbbma.thadb | qbbma.mglde | qbbma.vsuee | qbbma.mzknr | qbbma.mwtkj | qbbma.btkfi | qbbma.weruz | qbbma.sakua;

	/// <summary>
	/// Every member named in Group18 also appears in this set, which has fourteen members.
	/// </summary>
	public const qbbma Group3 = qbbma.kqnqb | qbbma.kjhhl | qbbma.bcsvh | qbbma.rcegq | qbbma.xhqox | qbbma.oqqcn | qbbma.aopzm | qbbma.kiccw | qbbma.suroo | qbbma.xovur | qbbma.yxdge | qbbma.zsmzu | qbbma.xhjbq | qbbma.jgpdy;

	/// <summary>
	/// Shares most of its members with Group3 but adds wtwph, dzcre and vpnwl and leaves out kiccw,
	/// suroo, xovur, yxdge and zsmzu.
	/// </summary>
	public const qbbma Group4 = qbbma.kqnqb | qbbma.kjhhl | qbbma.wtwph | qbbma.bcsvh | qbbma.rcegq | qbbma.xhqox | qbbma.dzcre | qbbma.oqqcn | qbbma.aopzm | qbbma.xhjbq | qbbma.vpnwl | qbbma.jgpdy;

	public const qbbma Group5 = qbbma.kqnqb | qbbma.kjhhl | qbbma.wtwph | qbbma.bcsvh | qbbma.rcegq | qbbma.xhqox | qbbma.dzcre | qbbma.oqqcn | qbbma.aopzm | qbbma.atkbc | qbbma.hnvsk | qbbma.xoabt | qbbma.zsmzu | qbbma.spysf | qbbma.zslwn | qbbma.esoon | qbbma.rdodl | qbbma.azacv | qbbma.bqlpp | qbbma.smuxe | qbbma.fyuzr | qbbma.nnkee | qbbma.gmdjh | qbbma.yheug | qbbma.pcjvm | qbbma.ukeay | qbbma.uvwot | qbbma.renri | qbbma.igngo | qbbma.vrpqp | qbbma.mzknr | qbbma.mwtkj | qbbma.btkfi | qbbma.sakua;

	/// <summary>
	/// Every member of Group6 is also named in Group7.
	/// </summary>
	public const qbbma Group6 = qbbma.kiccw | qbbma.suroo | qbbma.safbu | qbbma.jyvrd | qbbma.ctfka | qbbma.xovur | qbbma.yxdge | qbbma.dudjy | qbbma.jmwhq | qbbma.vymar | qbbma.hylon | qbbma.thadb;

	public const qbbma Group7 = qbbma.kiccw | qbbma.suroo | qbbma.safbu | qbbma.jyvrd | qbbma.ctfka | qbbma.xovur | qbbma.yxdge | qbbma.dudjy | qbbma.xoabt | qbbma.zsmzu | qbbma.spysf | qbbma.zslwn | qbbma.esoon | qbbma.jmwhq | qbbma.bqlpp | qbbma.vymar | qbbma.smuxe | qbbma.igngo | qbbma.vrpqp | qbbma.hylon | qbbma.thadb | qbbma.sakua | qbbma.xhjbq | qbbma.vpnwl | qbbma.jgpdy | qbbma.ixrfr | qbbma.zrayd | qbbma.hylpm | qbbma.chyay;

	/// <summary>
	/// Every member of Group8 is also named in Group9, which has nine more.
	/// </summary>
	public const qbbma Group8 = qbbma.fuegw | qbbma.cdevg | qbbma.qbnja | qbbma.nttyr | qbbma.pmiae | qbbma.ldreq | qbbma.mglde | qbbma.vsuee | qbbma.weruz;

	public const qbbma Group9 = qbbma.fyuzr | qbbma.nnkee | qbbma.gmdjh | qbbma.yheug | qbbma.pcjvm | qbbma.ukeay | qbbma.fuegw | qbbma.cdevg | qbbma.qbnja | qbbma.nttyr | qbbma.pmiae | qbbma.ldreq | qbbma.mglde | qbbma.vsuee | qbbma.mzknr | qbbma.mwtkj | qbbma.btkfi | qbbma.weruz;

	/// <summary>
	/// Six members; pmiae is the only one also named in Group8.
	/// </summary>
	public const qbbma Group10 = qbbma.dzcre | qbbma.safbu | qbbma.spysf | qbbma.pcjvm | qbbma.pmiae | qbbma.vpnwl;

	public const qbbma Group11 = qbbma.atkbc | qbbma.hnvsk | qbbma.jyvrd | qbbma.ctfka | qbbma.zslwn | qbbma.esoon | qbbma.rdodl | qbbma.azacv | qbbma.jmwhq | qbbma.bqlpp | qbbma.vymar | qbbma.smuxe | qbbma.fyuzr | qbbma.nnkee | qbbma.gmdjh | qbbma.yheug | qbbma.fuegw | qbbma.cdevg | qbbma.qbnja | qbbma.nttyr | qbbma.uvwot | qbbma.renri | qbbma.igngo | qbbma.vrpqp | qbbma.hylon | qbbma.thadb | qbbma.mglde | qbbma.vsuee | qbbma.mzknr | qbbma.mwtkj | qbbma.ixrfr | qbbma.zrayd | qbbma.hylpm | qbbma.chyay;

	/// <summary>
	/// Ten members, all of which also appear in Group2 and Group11.
	/// </summary>
	public const qbbma Group12 = qbbma.uvwot | qbbma.renri | qbbma.igngo | qbbma.vrpqp | qbbma.hylon | qbbma.thadb | qbbma.mglde | qbbma.vsuee | qbbma.mzknr | qbbma.mwtkj;

	/// <summary>
	/// The same three members that close both Group1 and Group2.
	/// </summary>
	public const qbbma Group13 = qbbma.btkfi | qbbma.weruz | qbbma.sakua;

	/// <summary>
	/// Nine members. Group16 and Group17 together name all of them except xoabt, and no member is
	/// in both.
	/// </summary>
	public const qbbma Group14 = qbbma.kqnqb | qbbma.bcsvh | qbbma.rcegq | qbbma.oqqcn | qbbma.aopzm | qbbma.kiccw | qbbma.xovur | qbbma.yxdge | qbbma.xoabt;

	public const qbbma Group15 = qbbma.wtwph | qbbma.rcegq | qbbma.xhqox | qbbma.dzcre | qbbma.oqqcn | qbbma.aopzm | qbbma.atkbc | qbbma.hnvsk | qbbma.kiccw | qbbma.suroo | qbbma.safbu | qbbma.jyvrd | qbbma.ctfka | qbbma.xovur | qbbma.yxdge | qbbma.dudjy | qbbma.xoabt | qbbma.zsmzu | qbbma.spysf | qbbma.zslwn | qbbma.esoon | qbbma.fyuzr | qbbma.nnkee | qbbma.pcjvm | qbbma.ukeay | qbbma.fuegw | qbbma.cdevg | qbbma.pmiae | qbbma.ldreq | qbbma.vpnwl | qbbma.jgpdy | qbbma.hylpm | qbbma.chyay;

	/// <summary>
	/// Four members, all also named in Group14 and Group3.
	/// </summary>
	public const qbbma Group16 = qbbma.kqnqb | qbbma.bcsvh | qbbma.rcegq | qbbma.kiccw;

	/// <summary>
	/// Four members, all also named in Group14 and Group3, with none shared with Group16.
	/// </summary>
	public const qbbma Group17 = qbbma.oqqcn | qbbma.aopzm | qbbma.xovur | qbbma.yxdge;

	/// <summary>
	/// Eight members, each also named in Group3.
	/// </summary>
	public const qbbma Group18 = qbbma.kqnqb | qbbma.kjhhl | qbbma.bcsvh | qbbma.xhqox | qbbma.suroo | qbbma.zsmzu | qbbma.xhjbq | qbbma.jgpdy;
}
