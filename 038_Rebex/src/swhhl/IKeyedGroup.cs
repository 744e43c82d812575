/*
 * Sets the contract for a group that is enumerable over T1 items and carries a single key of type
 * T0.
 */
using System.Collections;
using System.Collections.Generic;

namespace swhhl {
    internal interface IKeyedGroup<T0, T1> : IEnumerable<T1>, IEnumerable {
        T0 Key {
            get;
        }

    }
}
