namespace dudog {

    /// <summary>
    /// Rect structure.
    /// </summary>
    internal struct yhack {
        /// <summary>
        /// Four int fields; all are zero by default.
        /// </summary>
        public int obvsc;
        public int tuurr;
        public int kdnmw;
        public int bkpov;
    }
}
