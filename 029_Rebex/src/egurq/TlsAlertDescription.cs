/*
 * A byte-backed enum of twenty-five members, each with its own explicit value; the values are all
 * distinct, so each byte maps back to at most one member.
 */
namespace egurq
{
	internal enum TlsAlertDescription : byte
	{
		ierlu = 0,
		ucjtk = 10,
		gspcb = 20,
		mkooo = 0x15,
		utzsi = 0x16,
		fynce = 0x1E,
		dyhpk = 0x28,
		spykr = 0x29,
		auytr = 0x2A,
		ppspz = 0x2B,
		eglrx = 0x2C,
		dprxr = 0x2D,
		nspgy = 0x2E,
		ukiok = 0x2F,
		kwpoa = 0x30,
		rrssc = 0x31,
		wffcl = 0x32,
		dvlcj = 0x33,
		jsndt = 0x3C,
		pbtkt = 0x46,
		yuora = 0x47,
		nfrgr = 0x50,
		rmcoj = 0x5A,
		xxubr = 0x64,
		sevdq = 0x71
	}
}
