/*
 * Eight int-backed enums and mpwmp, which is byte-backed so each of its values fits in one byte;
 * enums whose values start at zero default to their first member.
 */
namespace idwzl {
internal enum afdys {
	xmxej = 0,
	cpvne = 1,
}

internal enum bmden {
	jplfc = 0,
	xkdhk = 1,
	ctadx = 2,
}

/// <summary>
/// Like gqtki and gwbvl, eeazz starts at 1, so default(eeazz) is 0, which matches no named member.
/// </summary>
internal enum eeazz {
	fyqyb = 1,
	ahtwd = 2,
	ihiyk = 3,
	hqvuv = 4,
	auvvy = 5,
}

internal enum ewafs {
	rlxph = 0,
	wkvaq = 1,
	lovay = 2,
	cocto = 3,
	raspk = 4,
	bcvnl = 5,
	cjanj = 6,
}

internal enum gklzx {
	fguiu = 0,
	mttmf = 1,
	unhcr = 2,
}

internal enum gqtki {
	gjxks = 1,
	fxsjr = 2,
	czedt = 3,
	sdorf = 4,
	lqylf = 5,
	odvhv = 6,
	jbfrt = 7,
	ovdyj = 8,
	rtvqo = 9,
	tvoox = 10,
	fkzss = 11,
	qsoip = 12,
	gapmf = 13,
	tcobi = 14,
	nfjqu = 15,
	dxffh = 16,
	zueee = 17,
	yncnq = 18,
	kmreu = 19,
	kjyeq = 20,
}

internal enum gwbvl {
	oldni = 1,
	pacqw = 2,
	vkzvr = 3,
}

/// <summary>
/// Values skip 4, so (lmdkt)4 is a valid enum value with no name.
/// </summary>
internal enum lmdkt {
	ggenm = 0,
	wlsgy = 1,
	dlwbw = 2,
	hqxwp = 3,
	froev = 5,
	vbybu = 6,
	hqlad = 7,
}

internal enum mpwmp : byte {
	zxngi = 0,
	ppnlx = 1,
	agyxm = 2,
}
}
