/*
 * Holds three objects and three flags whose values the constructor sets once and read-only
 * properties then expose.
 */
namespace jpldw {
    internal class rcenl {
        /// <summary>
        /// No argument is checked, so null references are stored as given.
        /// </summary>
        public rcenl(frqjy abxtg, laglh woapo, atayg wdvcf, bool sjmdt, bool mhgrf, bool cfzpr) {
            this.abxtg = abxtg;
            this.woapo = woapo;
            this.wdvcf = wdvcf;
            this.sjmdt = sjmdt;
            this.mhgrf = mhgrf;
            this.cfzpr = cfzpr;
        }

        public frqjy abxtg { get; private set; }

        public laglh woapo { get; private set; }

        public atayg wdvcf { get; private set; }

        public bool sjmdt { get; private set; }

        public bool mhgrf { get; private set; }

        public bool cfzpr { get; private set; }
    }
}
