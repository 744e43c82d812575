namespace msvcr {
    internal abstract class ResponseReader : qnvka {
        /// <summary>
        /// Concrete subclasses define how a ruhbe result is read.
        /// </summary>
        public abstract ruhbe ReadResponse();
        /// <summary>
        /// Passes both arguments unchanged to the qnvka base constructor.
        /// </summary>
        public ResponseReader(odnji source, lcokp settings) : base(source, settings) { }
    }
}
