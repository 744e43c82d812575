/*
 * Stack-only pair of a span and the array behind it, kept for later handling.
 */
using System;

namespace przdo {
    internal ref struct yhihj<T0> {
        [xueel]
        public Span<T0> eavkf;

        [xueel]
        public T0[] ecuxa;

        public yhihj(Span<T0> span, T0[] buffer) {
            eavkf = span;
            ecuxa = buffer;
        }
    }
}
