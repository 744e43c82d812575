/*
 * Abstract zbvpp subclass whose vdhgc result comes from the abstract mtpdf property.
 */
#nullable enable

namespace aodgs {
    abstract class
        lkilj: zbvpp {
        public abstract arhbv mtpdf { get; }

        /// <summary>
        /// Forwards both arguments unchanged to zbvpp.
        /// </summary>
        public lkilj(chuzt first, ghxsa second): base(first,second){}

        public override arhbv vdhgc() {
            return mtpdf;
        }
    }
}
