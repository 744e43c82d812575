/*
 * Carries a single read-only value of any type, fixed at construction, as EventArgs.
 */
using System;

namespace oflwg
{
    // generic event args
    internal class vcbza<T0> : EventArgs
    {
        readonly T0 value;

        public T0 Value
        {
            get { return this.value; }
        }

        public vcbza(T0 value)
        {
            this.value = value;
        }
    }
}
