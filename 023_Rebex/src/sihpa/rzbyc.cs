namespace sihpa {
    internal abstract class rzbyc : pvsoo {

        public rzbyc(jimup source, ripxk context)
            : base(source, context) {
        }

        /// <summary>
        /// Answers fbqnv by reading potmd, so subclasses supply the result through that property.
        /// </summary>
        public override tdgzl fbqnv() {
            return potmd;
        }

        /// <summary>
        /// Read again on each fbqnv call.
        /// </summary>
        public abstract tdgzl potmd { get; }

    }
}
