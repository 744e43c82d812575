/*
 * A disposable holder of jwxxd items. It offers an enumeration, a wrapped item, an int, lookup and
 * test by a yqefn key, and methods that take an item or nothing.
 */
namespace ityul
{
    using System;
    using System.Collections.Generic;

    internal interface ncvee : IDisposable
    {
        IEnumerable<jwxxd> qvolw { get; }
        ujybb<jwxxd> cgfzp { get; }
        int edwqe { get; }

        ujybb<jwxxd> lhjpf(yqefn key);

        int zuzeu();

        bool qlpmo(yqefn key);

        void gcgzm(jwxxd item);

        void xlews();
    }
}
