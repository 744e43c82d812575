using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface IAuthenticationCallbackProvider
    {
        /// <summary>
        /// properties is assigned on every return; the returned delegate yields bool?, so callers
        /// must handle null as well as true and false.
        /// </summary>
        Func<string, Task<bool?>> GetCallback(out IDictionary<string, object> properties);
    }
}
