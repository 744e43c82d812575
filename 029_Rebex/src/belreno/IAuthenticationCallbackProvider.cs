/*
 * Supplies an async callback from a string to a nullable bool, so it has three outcomes, and
 * returns default arguments through an out dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace belreno
{
    interface IAuthenticationCallbackProvider
    {
        Func<string, Task<bool?>> GetCallback(out IDictionary<string, object> defaultArguments);
    }
}
