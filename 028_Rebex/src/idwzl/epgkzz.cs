/*
 * Declares three enums. snvpx numbers its members in blocks: 1 to 23, 101 to 105, and 200 to 201.
 * sqoxa is a uint flags set whose napbj, 127, combines all seven single bits.
 */
using System;
using Rebex.Net;
using Rebex.Security;

namespace idwzl
{
	internal enum snvpx
	{
		rmzvq = 1,
		wbtqa,
		wfhkk,
		esywp,
		vsrpf,
		ggaru,
		vsexw,
		ymovz,
		qacoa,
		vwzom,
		qrouc,
		wkkpy,
		cvftx,
		ldsip,
		ioxon,
		hwlfp,
		hqsfi,
		kxrwa,
		pbsbg,
		iaxbq,
		dsser,
		akoyx,
		bcuxi,
		gykyi = 101,
		gnbqr,
		amhbj,
		fjmlj,
		zcvud,
		lzmmn = 200,
		mirit
	}

	[Flags]
	internal enum sqoxa : uint
	{
		eyldr = 1u,
		paukk = 2u,
		uqlky = 4u,
		gswye = 8u,
		bybjl = 16u,
		vmifk = 32u,
		utnjr = 64u,
		napbj = 127u
	}

	internal enum undhu : uint
	{
		bwbnh = 0u,
		nknxp = 1u,
		njncz = 2u,
		jzqod = 3u,
		tscgu = 4u,
		qvzmp = 5u,
		klepp = 6u,
		fxang = 7u,
		wcaqv = 8u,
		lroxz = 9u,
		/// <summary>
		/// lroxz and qmifl share the value 9, so they compare equal and ToString may print either
		/// name.
		/// </summary>
		qmifl = 9u,
		wffkz = 10u,
		ksifi = 11u,
		hbaex = 12u,
		ntiow = 13u,
		ouato = 14u
	}
}
