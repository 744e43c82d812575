namespace przdo {
    /// <summary>
    /// Pairs a grzng view with the array that backs it, so the array can be handled later.
    /// </summary>
    internal struct iswtb<T0> {
        [xueel]
        public grzng<T0> puiaf;

        [xueel]
        public T0[] volkm;

        public iswtb(grzng<T0> value, T0[] buffer) {
            puiaf = value;
            volkm = buffer;
        }
    }
}
