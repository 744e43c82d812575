/*
 * Holds named bit masks over lxfao, each built by OR-ing members or by casting a 64-bit literal
 * into the type. Several sets overlap or nest: SixthSuiteSet lies wholly inside SeventhSuiteSet,
 * and TenthSuiteSet and EleventhSuiteSet both lie inside FirstSuiteSet. Every value is a const, so
 * it is fixed at compile time, and a flag can be tested against a set with bitwise AND.
 */
namespace wjmaq
{
    internal static class CipherSuiteSets
    {
        /// <summary>
        /// Given as a raw 64-bit literal rather than a named member, so the literal must fit
        /// lxfao's underlying type for this constant cast to compile.
        /// </summary>
        public const lxfao SingleSuite = (lxfao)72057594037927936L;
        public const lxfao FirstSuiteSet = lxfao.smvae | lxfao.kfrfv | lxfao.vjika | lxfao.zetoh | lxfao.oiees | lxfao.fhzvv | lxfao.jgbvp | lxfao.zjajp | lxfao.teebg | lxfao.ldvnw | lxfao.gvkmo | lxfao.jqqml | lxfao.eawxt | lxfao.rosle | lxfao.vlwxi | lxfao.gdrdg | lxfao.oflzu | lxfao.alzvs | lxfao.bejyw | lxfao.yhujc | lxfao.aafti | lxfao.rmxhl | lxfao.axjwe;
        /// <summary>
        /// Shares its first nine members with ThirdSuiteSet; lxlxi, xfloj and trmmv appear here but
        /// not there.
        /// </summary>
        public const lxfao SecondSuiteSet = lxfao.svmpy | lxfao.xjosc | lxfao.itjkl | lxfao.mzkdd | lxfao.aeiyp | lxfao.pjjgm | lxfao.mxubm | lxfao.ytuwx | lxfao.bfeka | lxfao.lxlxi | lxfao.xfloj | lxfao.trmmv;
        public const lxfao ThirdSuiteSet = lxfao.svmpy | lxfao.xjosc | lxfao.itjkl | lxfao.mzkdd | lxfao.aeiyp | lxfao.pjjgm | lxfao.mxubm | lxfao.ytuwx | lxfao.bfeka | lxfao.pztdo | lxfao.kcxfh | lxfao.xtcgj | lxfao.xfxiw | lxfao.kgvnk | lxfao.lqtvf | lxfao.rvpjd | lxfao.smvae | lxfao.kfrfv | lxfao.zetoh | lxfao.fhzvv | lxfao.joahi | lxfao.reibh | lxfao.jgbvp | lxfao.zjajp | lxfao.gbxua | lxfao.rcftz | lxfao.gvkmo | lxfao.jqqml | lxfao.eawxt | lxfao.rosle | lxfao.bejyw | lxfao.yhujc | lxfao.aafti | lxfao.axjwe;
        public const lxfao FourthSuiteSet = lxfao.oxqcv | lxfao.nlvne | lxfao.usnue | lxfao.rtukz | lxfao.rfvez | lxfao.antln | lxfao.wpbsq | lxfao.xcuzv | lxfao.vjika | lxfao.oiees | lxfao.vlwxi | lxfao.gdrdg;
        /// <summary>
        /// Written as a raw literal, so the members it covers cannot be read off by name; compare
        /// bit patterns before editing it or the sets that overlap it.
        /// </summary>
        public const lxfao FifthSuiteSet = (lxfao)8926398345262397440L;
        public const lxfao SixthSuiteSet = lxfao.ukkiq | lxfao.xfjex | lxfao.teebg | lxfao.ldvnw | lxfao.fdakh | lxfao.rznho | lxfao.oflzu | lxfao.alzvs | lxfao.rmxhl;
        /// <summary>
        /// Contains every member of SixthSuiteSet, so any flag matching the sixth set also matches
        /// this one.
        /// </summary>
        public const lxfao SeventhSuiteSet = lxfao.joahi | lxfao.reibh | lxfao.jgbvp | lxfao.zjajp | lxfao.gbxua | lxfao.rcftz | lxfao.ukkiq | lxfao.xfjex | lxfao.teebg | lxfao.ldvnw | lxfao.fdakh | lxfao.rznho | lxfao.oflzu | lxfao.alzvs | lxfao.bejyw | lxfao.yhujc | lxfao.aafti | lxfao.rmxhl;
        public const lxfao EighthSuiteSet = lxfao.mxubm | lxfao.usnue | lxfao.kgvnk | lxfao.gbxua | lxfao.fdakh | lxfao.xfloj;
        public const lxfao NinthSuiteSet = lxfao.pztdo | lxfao.kcxfh | lxfao.rtukz | lxfao.rfvez | lxfao.lqtvf | lxfao.rvpjd | lxfao.smvae | lxfao.kfrfv | lxfao.vjika | lxfao.zetoh | lxfao.oiees | lxfao.fhzvv | lxfao.joahi | lxfao.reibh | lxfao.jgbvp | lxfao.zjajp | lxfao.ukkiq | lxfao.xfjex | lxfao.teebg | lxfao.ldvnw | lxfao.gvkmo | lxfao.jqqml | lxfao.eawxt | lxfao.rosle | lxfao.vlwxi | lxfao.gdrdg | lxfao.oflzu | lxfao.alzvs | lxfao.bejyw | lxfao.yhujc | lxfao.axyet | lxfao.kesas | lxfao.maqad | lxfao.gnxsi;
        /// <summary>
        /// Every member here also belongs to FirstSuiteSet and to NinthSuiteSet.
        /// </summary>
        public const lxfao TenthSuiteSet = lxfao.gvkmo | lxfao.jqqml | lxfao.eawxt | lxfao.rosle | lxfao.vlwxi | lxfao.gdrdg | lxfao.oflzu | lxfao.alzvs | lxfao.bejyw | lxfao.yhujc;
        /// <summary>
        /// All three members also belong to FirstSuiteSet.
        /// </summary>
        public const lxfao EleventhSuiteSet = lxfao.aafti | lxfao.rmxhl | lxfao.axjwe;
        public const lxfao TwelfthSuiteSet = lxfao.svmpy | lxfao.mzkdd | lxfao.aeiyp | lxfao.ytuwx | lxfao.bfeka | lxfao.oxqcv | lxfao.antln | lxfao.wpbsq | lxfao.xtcgj;
        /// <summary>
        /// Shares seven members with TwelfthSuiteSet but leaves out svmpy and mzkdd.
        /// </summary>
        public const lxfao ThirteenthSuiteSet = lxfao.itjkl | lxfao.aeiyp | lxfao.pjjgm | lxfao.mxubm | lxfao.ytuwx | lxfao.bfeka | lxfao.pztdo | lxfao.kcxfh | lxfao.oxqcv | lxfao.nlvne | lxfao.usnue | lxfao.rtukz | lxfao.rfvez | lxfao.antln | lxfao.wpbsq | lxfao.xcuzv | lxfao.xtcgj | lxfao.xfxiw | lxfao.kgvnk | lxfao.lqtvf | lxfao.rvpjd | lxfao.joahi | lxfao.reibh | lxfao.gbxua | lxfao.rcftz | lxfao.ukkiq | lxfao.xfjex | lxfao.fdakh | lxfao.rznho | lxfao.xfloj | lxfao.trmmv | lxfao.maqad | lxfao.gnxsi;
    }
}
