namespace przdo {
    /// <summary>
    /// Pairs a view (grzng, built as Rebex.ArrayView) with the array that backs it, so the array can be handled later.
    /// </summary>
    internal struct iswtb<T0> {
        [xueel]
        public Rebex.ArrayView<T0> puiaf;

        [xueel]
        public T0[] volkm;

        public iswtb(Rebex.ArrayView<T0> value, T0[] buffer) {
            puiaf = value;
            volkm = buffer;
        }
    }
}
