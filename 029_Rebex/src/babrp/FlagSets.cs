/*
 * Builds constant masks over the ghocg flags enum, mostly by OR-ing named members together and in
 * two cases by casting a 64-bit literal. Since every mask is const, its value is folded into each
 * use at compile time, and nothing here keeps state or needs calls in a set order. Many masks
 * repeat members found in others, but each lists its members itself, so editing one mask leaves
 * the others as they are.
 */
namespace babrp
{
	internal static class FlagSets
	{
		/// <summary>
		/// Cast from a long literal instead of being built from members. A constant conversion must
		/// fit the target, so ghocg's underlying type has to be able to hold this value.
		/// </summary>
		public const ghocg HighFlag = (ghocg)72057594037927936L;

		public const ghocg SetA = ghocg.ykcon
			| ghocg.znnkm
			| ghocg.rvpfv
			| ghocg.hjqwd
			| ghocg.txjvm
			| ghocg.wdhgi
			| ghocg.efrgd
			| ghocg.jtjmp
			| ghocg.yvvsz
			| ghocg.nfdrd
			| ghocg.mbldi
			| ghocg.xypbl
			| ghocg.wzter
			| ghocg.bunph
			| ghocg.vxpzo
			| ghocg.clqql
			| ghocg.zrtdv
			| ghocg.wkrkb
			| ghocg.opbgg
			| ghocg.daqzj
			| ghocg.xeesr
			| ghocg.pmmof
			| ghocg.miyql
		;

		/// <summary>
		/// SetC repeats the first nine members listed here but leaves out ffpiu, rcdot and gvjsl.
		/// </summary>
		public const ghocg SetB = ghocg.nojbm
			| ghocg.kfwbv
			| ghocg.ygxxd
			| ghocg.qqhft
			| ghocg.xlhcc
			| ghocg.xsauo
			| ghocg.vaues
			| ghocg.lzorg
			| ghocg.teojk
			| ghocg.ffpiu
			| ghocg.rcdot
			| ghocg.gvjsl
		;

		public const ghocg SetC = ghocg.nojbm
			| ghocg.kfwbv
			| ghocg.ygxxd
			| ghocg.qqhft
			| ghocg.xlhcc
			| ghocg.xsauo
			| ghocg.vaues
			| ghocg.lzorg
			| ghocg.teojk
			| ghocg.jehbu
			| ghocg.tjbso
			| ghocg.obbjm
			| ghocg.xlcid
			| ghocg.rtcsv
			| ghocg.eiphw
			| ghocg.ggcsn
			| ghocg.ykcon
			| ghocg.znnkm
			| ghocg.hjqwd
			| ghocg.wdhgi
			| ghocg.izjvo
			| ghocg.ninvd
			| ghocg.efrgd
			| ghocg.jtjmp
			| ghocg.xpgou
			| ghocg.bahcr
			| ghocg.mbldi
			| ghocg.xypbl
			| ghocg.wzter
			| ghocg.bunph
			| ghocg.opbgg
			| ghocg.daqzj
			| ghocg.xeesr
			| ghocg.miyql
		;

		public const ghocg SetD = ghocg.bghzp
			| ghocg.rfcna
			| ghocg.xmtfs
			| ghocg.rcpza
			| ghocg.txyss
			| ghocg.slzzu
			| ghocg.mzbqq
			| ghocg.esoco
			| ghocg.rvpfv
			| ghocg.txjvm
			| ghocg.vxpzo
			| ghocg.clqql
		;

		/// <summary>
		/// Like HighFlag, this is a raw literal, so member names cannot show which flags it holds,
		/// and renaming or renumbering enum members will not change it.
		/// </summary>
		public const ghocg RawSet = (ghocg)8926398345262397440L;

		/// <summary>
		/// Every member listed here is also OR-ed into SetF, so SetF holds all of SetE's bits.
		/// </summary>
		public const ghocg SetE = ghocg.vghce
			| ghocg.smtqi
			| ghocg.yvvsz
			| ghocg.nfdrd
			| ghocg.ctuql
			| ghocg.ssuan
			| ghocg.zrtdv
			| ghocg.wkrkb
			| ghocg.pmmof
		;

		public const ghocg SetF = ghocg.izjvo
			| ghocg.ninvd
			| ghocg.efrgd
			| ghocg.jtjmp
			| ghocg.xpgou
			| ghocg.bahcr
			| ghocg.vghce
			| ghocg.smtqi
			| ghocg.yvvsz
			| ghocg.nfdrd
			| ghocg.ctuql
			| ghocg.ssuan
			| ghocg.zrtdv
			| ghocg.wkrkb
			| ghocg.opbgg
			| ghocg.daqzj
			| ghocg.xeesr
			| ghocg.pmmof
		;

		/// <summary>
		/// Every member of this mask is also OR-ed into SetL.
		/// </summary>
		public const ghocg SetG = ghocg.vaues
			| ghocg.xmtfs
			| ghocg.rtcsv
			| ghocg.xpgou
			| ghocg.ctuql
			| ghocg.rcdot
		;

		public const ghocg SetH = ghocg.jehbu
			| ghocg.tjbso
			| ghocg.rcpza
			| ghocg.txyss
			| ghocg.eiphw
			| ghocg.ggcsn
			| ghocg.ykcon
			| ghocg.znnkm
			| ghocg.rvpfv
			| ghocg.hjqwd
			| ghocg.txjvm
			| ghocg.wdhgi
			| ghocg.izjvo
			| ghocg.ninvd
			| ghocg.efrgd
			| ghocg.jtjmp
			| ghocg.vghce
			| ghocg.smtqi
			| ghocg.yvvsz
			| ghocg.nfdrd
			| ghocg.mbldi
			| ghocg.xypbl
			| ghocg.wzter
			| ghocg.bunph
			| ghocg.vxpzo
			| ghocg.clqql
			| ghocg.zrtdv
			| ghocg.wkrkb
			| ghocg.opbgg
			| ghocg.daqzj
			| ghocg.cuqho
			| ghocg.unamg
			| ghocg.kxdfp
			| ghocg.fqlub
		;

		/// <summary>
		/// Each member here is also listed in both SetA and SetH, so both of those masks contain
		/// all of SetI's bits.
		/// </summary>
		public const ghocg SetI = ghocg.mbldi
			| ghocg.xypbl
			| ghocg.wzter
			| ghocg.bunph
			| ghocg.vxpzo
			| ghocg.clqql
			| ghocg.zrtdv
			| ghocg.wkrkb
			| ghocg.opbgg
			| ghocg.daqzj
		;

		/// <summary>
		/// All three members are also listed in SetA and in SetC.
		/// </summary>
		public const ghocg SetJ = ghocg.xeesr
			| ghocg.pmmof
			| ghocg.miyql
		;

		public const ghocg SetK = ghocg.nojbm
			| ghocg.qqhft
			| ghocg.xlhcc
			| ghocg.lzorg
			| ghocg.teojk
			| ghocg.bghzp
			| ghocg.slzzu
			| ghocg.mzbqq
			| ghocg.obbjm
		;

		public const ghocg SetL = ghocg.ygxxd
			| ghocg.xlhcc
			| ghocg.xsauo
			| ghocg.vaues
			| ghocg.lzorg
			| ghocg.teojk
			| ghocg.jehbu
			| ghocg.tjbso
			| ghocg.bghzp
			| ghocg.rfcna
			| ghocg.xmtfs
			| ghocg.rcpza
			| ghocg.txyss
			| ghocg.slzzu
			| ghocg.mzbqq
			| ghocg.esoco
			| ghocg.obbjm
			| ghocg.xlcid
			| ghocg.rtcsv
			| ghocg.eiphw
			| ghocg.ggcsn
			| ghocg.izjvo
			| ghocg.ninvd
			| ghocg.xpgou
			| ghocg.bahcr
			| ghocg.vghce
			| ghocg.smtqi
			| ghocg.ctuql
			| ghocg.ssuan
			| ghocg.rcdot
			| ghocg.gvjsl
			| ghocg.kxdfp
			| ghocg.fqlub
		;
	}

}
