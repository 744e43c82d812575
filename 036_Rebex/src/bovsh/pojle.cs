/*
 * Nineteen consecutive codes from 1 to 19; zero is unnamed, so default(pojle) matches no member.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	public enum pojle {
		jlmdn = 1,
		svndr = 2,
		fvhsp = 3,
		liekj = 4,
		ftbqb = 5,
		txwqj = 6,
		vitfo = 7,
		azzxk = 8,
		dufte = 9,
		djkab = 10,
		fdyxq = 11,
		smrek = 12,
		hdhiv = 13,
		qbxkd = 14,
		ygfuc = 15,
		pqfze = 16,
		xglsk = 17,
		ossgz = 18,
		puwsg = 19,
	}

}
