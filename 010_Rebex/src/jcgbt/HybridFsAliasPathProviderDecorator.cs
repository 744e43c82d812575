/*
 * Wraps a primary and a secondary provider, both handed to the base class. The wtumj getter calls
 * tmiuq before it reads osxll.qhmss.rvdxc. The kpkpj override passes both name arguments and this
 * instance to rakhr.fgpri, and ToString returns a fixed provider name.
 */
namespace jcgbt
{
    class HybridFsAliasPathProviderDecorator : mupak
    {
        const string ProviderName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(hkwhf primaryProvider, yykhz secondaryProvider)
            : base(primaryProvider, secondaryProvider) {}

        public override string wtumj 
		{
            get
            {
                tmiuq();
                return osxll.qhmss.rvdxc;
            }
        }

        protected override ojctv kpkpj(ojctv namesToInit, zxrcl shownNamesToInit)
        {
            return rakhr.fgpri(namesToInit, shownNamesToInit, this);
        }

        public override string ToString()
        {
            return ProviderName;
        }
    }
}
