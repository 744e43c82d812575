/*
 * Declares a byte-backed enum with many shared values and two disposable interfaces that work on
 * byte buffers.
 */
using System;
using Rebex.Security.Cryptography;

namespace egurq
{
	internal enum guvvk : byte
	{
		iicjx = 1,
		olfmx,
		qjcgb,
		ytahl,
		wngse,
		qxtgq,
		oftbj,
		ilsbh = 0x14,
		qexly,
		/// <summary>
		/// qlzeg, btqkv, jlrqt and cybmg are all 30 (0x1E), and the member after each is 31, so
		/// these names share values.
		/// </summary>
		qlzeg = 0x1E,
		xhhfk,
		btqkv = 0x1E,
		dcufv,
		mhkpv = 0x20,
		bosph,
		ghqnp,
		jlrqt = 30,
		ruuto,
		cybmg = 30,
		dhtnw,
		jrbtj = 50,
		cykcf,
		hsfap,
		ssnca,
		/// <summary>
		/// yszfe, bzirb, pqfyy and imtzw are all 0x3C; elqhp and vnqch are both 0x3D.
		/// </summary>
		yszfe = 0x3C,
		bzirb = 0x3C,
		pqfyy = 0x3C,
		elqhp,
		imtzw = 0x3C,
		vnqch,
		hngbt = 0x3F,
		otynw,
		bdcve,
		ymvjk,
		vpxym = 0x50,
		fhqdv,
		zwrpe,
		nlcfz = 0x5A,
		oopvt,
		lhgwv,
		gqbre,
		jpccg,
		cdqvg,
		kgmep,
		somvv,
		jvlxt,
		cgcye,
		ovguf
	}
	internal interface bfaxn : IDisposable
	{
		bool beikt(pwwvq p0, yjkqa p1, rncag<byte> p2, HashingAlgorithmId p3);

		rncag<byte> vnifc(pwwvq p0, yjkqa p1, HashingAlgorithmId p2);
	}
	internal interface fpfxc : IDisposable
	{
		bool ymair(rncag<byte> p0);

		bool qgsei();
	}
}
