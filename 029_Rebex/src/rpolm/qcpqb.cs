using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface qcpqb
    {
        /// <summary>
        /// p0 is assigned on every return; the returned delegate yields bool?, so callers must
        /// handle null as well as true and false.
        /// </summary>
        Func<string, Task<bool?>> amrjv(out IDictionary<string, object> p0);
    }
}
